namespace Matrox.PowerDesk.UI
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Manages a description area which is commonly composed of a picture box 
	/// and a label text and lets the programmer add a description and/or a 
	/// picture for a specific control that will appear over mouse hover on 
	/// this control.
	/// </summary>
	public class ControlDescriptionManager : IDisposable
	{
		/// <summary>
		/// Inner structure that contains a description and/or a graphical illustration.
		/// </summary>
		private struct Description
		{
			/// <summary>
			/// Null means "use the default" when shown; see UpdateUI.
			/// </summary>
			public string		text;
			public Image		image;
		}

		private PictureBox		mBox = null;
		private Label			mLabel = null;

		private string			mDefaultText = null;
		private Image			mDefaultImage = null;

		private Hashtable		mDescriptions = new Hashtable();

		/// <summary>
		/// Tracks what the picture box shows, so DefaultImage can tell whether the default is
		/// currently on screen.
		/// </summary>
		private Image			mCurrentImage = null;
		/// <summary>
		/// Null whenever the mouse is over no registered control.
		/// </summary>
		private Control			mSelectedControl = null;

		private bool			mDisposed = false;


		/// <summary>
		/// Constructs a ControlDescriptionManager with only a picture box.
		/// </summary>
		/// <param name="box">
		/// Is the PictureBox of the description area.
		/// </param>
		public ControlDescriptionManager(PictureBox box)
		{
			mBox = box;

			if(mBox != null)
			{
				// The image already in the box becomes the default that is restored on mouse
				// leave.
				mDefaultImage = mBox.Image;
			}

			mCurrentImage = mDefaultImage;
		}


		/// <summary>
		/// Constructs a ControlDescriptionManager with only a text label.
		/// </summary>
		/// <param name="label">
		/// Is the Label of the description area.
		/// </param>
		public ControlDescriptionManager(Label label)
		{
			// With only a label the default text stays null, so leaving a control sets the label
			// text to null.
			mLabel = label;
		}


		/// <summary>
		/// Constructs a ControlDescriptionManager with a picture box and a text label.
		/// </summary>
		/// <param name="box">
		/// Is the PictureBox of the description area.
		/// </param>
		/// <param name="label">
		/// Is the Label of the description area.
		/// </param>
		public ControlDescriptionManager(PictureBox box, Label label)
		{
			mBox = box;
			mLabel = label;

			if (label != null)
			{		
				// The label's design-time text becomes the default restored on mouse leave.
				mDefaultText = label.Text;
			}

			if(mBox != null)
			{
				mDefaultImage = box.Image;
			}

			mCurrentImage = mDefaultImage;
		}


		/// <summary>
		/// Destructs the object.
		/// </summary>
		~ControlDescriptionManager()
		{
			// The finalizer reuses Dispose, which only releases registered images; Dispose
			// suppresses finalization after it has run.
			if(!mDisposed)
			{
				this.Dispose();
			}
		}


		/// <summary>
		/// Releases the images of the registered descriptions.
		/// </summary>
		public void Dispose()
		{
			// Dispose images
			foreach(Description description in mDescriptions.Values)
			{
				// Registered images are owned here and disposed; the defaults and the label and
				// box are not.
				if(description.image != null)
				{
					description.image.Dispose();
				}
			}

			mDisposed = true;
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Gets/Sets the default image.
		/// </summary>
		public Image DefaultImage
		{
			get { return mDefaultImage; }
			set 
			{ 
				// Reference comparison against the old default, taken before it is replaced.
				bool wasDefaultForeground = (mCurrentImage == mDefaultImage);
				mDefaultImage = value;

				// If we are updating the image and the default image was
				// forefront, then show it again
				if(mBox != null)
				{
					// If a control's image is showing, the new default appears only after the next
					// mouse leave.
					if(wasDefaultForeground)
					{
						mBox.Image = mDefaultImage;
					}
				}
			}
		}


		/// <summary>
		/// Gets/Sets the default text.
		/// </summary>
		public string DefaultText
		{
			get { return mDefaultText; }
			set 
			{ 
				mDefaultText = value; 
				
				// If we are updating the text and we have a label, then
				// show it again (note we can't really tell if there is already
				// another description shown)
				if(mLabel != null)
				{
					mLabel.Text = mDefaultText;
				}
			}
		}


		/// <summary>
		/// Adds a description that will be shown on 
		/// mouse pointer hover on the specified control.
		/// </summary>
		/// <param name="control">
		/// Is the control that will activate the description over mouse pointer 
		/// hover.
		/// </param>
		/// <param name="text">
		/// Is the text shown in the description area of the control.
		/// </param>
		/// <returns>
		/// True if the control's presence has been registered correctly.
		/// </returns>
		public bool AddControl(Control control, string text)
		{
			return AddControl(control, text, null);
		}


		/// <summary>
		/// Adds an image that will be shown on 
		/// mouse pointer hover on the specified control.
		/// </summary>
		/// <param name="control">
		/// Is the control that will activate the description over mouse pointer 
		/// hover.
		/// </param>
		/// <param name="image">
		/// Is the image shown in the description area of the control.
		/// </param>
		/// <returns>
		/// True if the control's presence has been registered correctly.
		/// </returns>
		public bool AddControl(Control control, Image image)
		{
			return AddControl(control, null, image);
		}


		/// <summary>
		/// Adds a description and an image at once that will be shown on 
		/// mouse pointer hover on the specified control.
		/// </summary>
		/// <param name="control">
		/// Is the control that will activate the description over mouse pointer 
		/// hover.
		/// </param>
		/// <param name="text">
		/// Is the text shown in the description area of the control.
		/// </param>
		/// <param name="image">
		/// Is the image shown in the description area of the control.
		/// </param>
		/// <returns>
		/// True if the control's presence has been registered correctly.
		/// </returns>
		public bool AddControl(Control control, string text, Image image)
		{
			bool success = false;

			// Returns false when there is nothing to show, leaving the control unregistered.
			if((control == null) || (text == null && image == null))
			{
				return success;
			}

			Description description;

			// Text is dropped without a label and an image is dropped without a box, so an entry
			// may end up empty and be refused.
			if(text != null && mLabel != null)
			{
				description.text = text;
			}
			else
			{
				description.text = null;
			}

			if(image != null && mBox != null)
			{
				description.image = image;
			}
			else
			{
				description.image = null;
			}

			if(description.text != null || description.image != null)
			{
				try
				{
					// Hashtable.Add throws on a control already registered; that is logged and
					// false is returned, and no handlers are attached a second time.
					mDescriptions.Add(control, description);
					control.MouseEnter += new EventHandler(MouseEnterHandler);
					control.MouseLeave += new EventHandler(MouseLeaveHandler);

					success = true;				
				}
				catch(Exception exception)
				{
					Log.WriteException(exception);
				}
			}

			return success;
		}


		/// <summary>
		/// Updates an already registered control with a text.
		/// </summary>
		/// <param name="control">
		/// Is the control that will be updated.
		/// </param>
		/// <param name="text">
		/// Is the new text shown in the description area of the control.
		/// </param>
		public void UpdateControl(Control control, string text)
		{
			// Unregistered controls are ignored; UpdateControl never registers a control or hooks
			// its events.
			if(!mDescriptions.ContainsKey(control))
			{
				return;
			}

			Description description = (Description)mDescriptions[control];
			// Description is a struct, so the modified copy must be written back into the table.
			description.text = text;
			// Unlike AddControl, this stores the text even when there is no label.
			mDescriptions[control] = description;

			// If we are updating the description of the current item, 
			// call UpdateUI to reflect the change immediately
			if(control == mSelectedControl)
				UpdateUI( 
					((Description)mDescriptions[control]).text, 
					((Description)mDescriptions[control]).image 
					);
		}


		/// <summary>
		/// Updates an already registered control with an image.
		/// </summary>
		/// <param name="control">
		/// Is the control that will be updated.
		/// </param>
		/// <param name="image">
		/// Is the new image shown in the description area of the control.
		/// </param>
		public void UpdateControl(Control control, Image image)
		{
			if(!mDescriptions.ContainsKey(control))
			{
				return;
			}

			Description description = (Description)mDescriptions[control];
			description.image = image;
			mDescriptions[control] = description;

			// If we are updating the description of the current item, 
			// call UpdateUI to reflect the change immediately
			if(control == mSelectedControl)
				UpdateUI( 
					((Description)mDescriptions[control]).text, 
					((Description)mDescriptions[control]).image 
					);				
		}


		/// <summary>
		/// Updates an already registered control with a text and an image.
		/// </summary>
		/// <param name="control">
		/// Is the control that will be updated.
		/// </param>
		/// <param name="text">
		/// Is the new text shown in the description area of the control.
		/// </param>
		/// <param name="image">
		/// Is the new image shown in the description area of the control.
		/// </param>
		public void UpdateControl(Control control, string text, Image image)
		{
			if(!mDescriptions.Contains(control))
			{
				return;
			}

			Description description = (Description)mDescriptions[control];
			description.text = text;
			description.image = image;
			mDescriptions[control] = description;

			// If we are updating the description of the current item, 
			// call UpdateUI to reflect the change immediately
			if(control == mSelectedControl)
				UpdateUI( 
					((Description)mDescriptions[control]).text, 
					((Description)mDescriptions[control]).image 
					);					
		}
		
		
		/// <summary>
		/// Handles the events when mouse pointer hovers a control.
		/// </summary>
		/// <param name="sender">
		/// Is the source object that sends the event.
		/// </param>
		/// <param name="args">
		/// Is the EventArgs structure containing event's data.
		/// </param>
		public void MouseEnterHandler(object sender, EventArgs args)
		{
			// Events from senders that are not controls are ignored; leaving always falls through
			// to SelectItem(null).
			if(sender is Control)
			{
				SelectItem( ((Control)sender) );
			}
		}


		/// <summary>
		/// Handles the events when mouse pointer leaves a control.
		/// </summary>
		/// <param name="sender">
		/// Is the source object that sends the event.
		/// </param>
		/// <param name="args">
		/// Is the EventArgs structure containing event's data.
		///</param>
		public void MouseLeaveHandler(object sender, EventArgs args)
		{
			SelectItem(null);
		}


		/// <summary>
		/// Updates the specified user interface according to the definition 
		/// of a control.
		/// </summary>
		/// <param name="control">
		/// Is the control for which we want to update the user interface.
		/// </param>
		private void SelectItem(Control control)
		{
			// Recorded even for unregistered controls, so UpdateControl refreshes the UI only for
			// the one under the mouse.
			mSelectedControl = control;

			// Update the UI with the default information
			if(control == null || !mDescriptions.Contains(control))
			{
				UpdateUI(null, null);
				return;
			}

			// Update the UI with the proper information
			UpdateUI(((Description)mDescriptions[control]).text, 
				((Description)mDescriptions[control]).image);
		}


		/// <summary>
		/// Updates the description area with the specified text and image.
		/// </summary>
		/// <param name="text">
		/// Is the text to show in the description area.
		/// </param>
		/// <param name="image">
		/// Is the image to show in the description area.
		/// </param>
		private void UpdateUI(string text, Image image)
		{
			// Update the label text
			if(mLabel != null)
			{
				// A null text or image from the entry falls back to the default, so a text-only
				// entry still shows the default picture.
				if(text == null)
				{
					mLabel.Text = mDefaultText;
				}
				else
				{
					mLabel.Text = text;
				}
			}

			// Update the PictureBox image
			if(mBox != null)
			{
				if(image == null)
				{
					mBox.Image = mDefaultImage;
				}
				else
				{
					mBox.Image = image;
				}

				// Read back from the box so the DefaultImage setter compares against what is
				// actually displayed.
				mCurrentImage = mBox.Image;
			}
		}
	}
}
