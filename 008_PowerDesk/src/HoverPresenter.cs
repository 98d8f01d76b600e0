/*
 * Shows per-control hover text and images in one shared label and/or picture box, and falls back
 * to default text and image when nothing registered is under the mouse. RegisterHover stores an
 * entry keyed by control. It subscribes to MouseMove on every control in that control's top-level
 * tree, and starts a 100 ms timer. Mouse moves pick the deepest visible registered control under
 * the pointer, or else the nearest registered ancestor. The timer resets the display once the
 * cursor is outside every hooked top-level window. Dispose or the finalizer stops the timer,
 * unhooks the handlers and disposes the stored images.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

public class HoverPresenter : IDisposable
{
	private struct HoverEntry
	{
		public string Text;

		public Image Image;
	}

	private PictureBox hoverPictureBox;

	private Label hoverLabel;

	private string defaultText;

	private Image defaultImage;

	/// <summary>
	/// Maps each registered Control to a boxed HoverEntry copy, so any change must be written back
	/// into the table.
	/// </summary>
	private Hashtable entries;

	/// <summary>
	/// Controls whose MouseMove is already subscribed; checked before subscribing so the handler is
	/// never attached twice.
	/// </summary>
	private ArrayList hookedControls;

	/// <summary>
	/// Roots of every hooked tree; the idle timer tests the cursor against their bounds.
	/// </summary>
	private ArrayList topLevelControls;

	/// <summary>
	/// The image last put into the picture box, which tells the DefaultImage setter whether the
	/// default is on show.
	/// </summary>
	private Image currentImage;

	private Control currentControl;

	private Timer idleTimer;

	public Image DefaultImage
	{
		get
		{
			return defaultImage;
		}
		set
		{
			// Captured before the swap: the new default replaces the shown image only if the old
			// default was the one displayed.
			bool num = currentImage == defaultImage;
			defaultImage = value;
			if (hoverPictureBox != null && num)
			{
				hoverPictureBox.Image = defaultImage;
			}
		}
	}

	public string DefaultText
	{
		get
		{
			return defaultText;
		}
		set
		{
			defaultText = value;
			// Unlike DefaultImage, the label is overwritten at once, whatever text is currently
			// shown.
			if (hoverLabel != null)
			{
				hoverLabel.Text = defaultText;
			}
		}
	}

	public HoverPresenter(PictureBox box)
	{
		hoverPictureBox = null;
		hoverLabel = null;
		defaultText = null;
		defaultImage = null;
		entries = new Hashtable();
		hookedControls = new ArrayList();
		topLevelControls = new ArrayList();
		currentImage = null;
		currentControl = null;
		idleTimer = new Timer();
		hoverPictureBox = box;
		if (hoverPictureBox != null)
		{
			defaultImage = hoverPictureBox.Image;
		}
	}

	public HoverPresenter(Label label)
	{
		hoverPictureBox = null;
		hoverLabel = null;
		defaultText = null;
		defaultImage = null;
		entries = new Hashtable();
		hookedControls = new ArrayList();
		topLevelControls = new ArrayList();
		currentImage = null;
		currentControl = null;
		idleTimer = new Timer();
		hoverLabel = label;
		if (hoverLabel != null)
		{
			defaultText = hoverLabel.Text;
		}
	}

	public HoverPresenter(PictureBox box, Label label)
	{
		hoverPictureBox = null;
		hoverLabel = null;
		defaultText = null;
		defaultImage = null;
		entries = new Hashtable();
		hookedControls = new ArrayList();
		topLevelControls = new ArrayList();
		currentImage = null;
		currentControl = null;
		idleTimer = new Timer();
		hoverPictureBox = box;
		hoverLabel = label;
		if (hoverLabel != null)
		{
			defaultText = hoverLabel.Text;
		}
		if (hoverPictureBox != null)
		{
			defaultImage = hoverPictureBox.Image;
		}
		// Only this constructor seeds currentImage, so the two-control form starts out treating
		// the default image as displayed.
		currentImage = defaultImage;
	}

	~HoverPresenter()
	{
		ReleaseResources();
	}

	public void Dispose()
	{
		ReleaseResources();
		GC.SuppressFinalize(this);
	}

	private void ReleaseResources()
	{
		if (idleTimer != null)
		{
			if (idleTimer.Enabled)
			{
				idleTimer.Tick -= OnIdleCheckCursor;
				idleTimer.Stop();
			}
			idleTimer.Dispose();
			idleTimer = null;
		}
		foreach (Control item in hookedControls)
		{
			// Each unsubscribe is guarded on its own, so one failing control does not stop the
			// rest from being unhooked.
			try
			{
				item.MouseMove -= OnControlMouseMove;
			}
			catch
			{
			}
		}
		hookedControls.Clear();
		// Images handed to the presenter are disposed here, so callers must not use them after
		// Dispose.
		foreach (HoverEntry value in entries.Values)
		{
			if (value.Image != null)
			{
				value.Image.Dispose();
			}
		}
		entries.Clear();
	}

	public bool SetHoverText(Control control, string text)
	{
		return RegisterHover(control, text, null);
	}

	public bool SetHoverImage(Control control, Image image)
	{
		return RegisterHover(control, null, image);
	}

	/// <summary>
	/// Text is kept only if a label exists, and an image only if a picture box exists. If neither
	/// survives, nothing is registered and false is returned. For example, SetHoverImage on a
	/// label-only presenter returns false. Registering a control twice makes Hashtable.Add throw;
	/// the error is logged and false is returned, so changes to an existing entry go through the
	/// Update methods.
	/// </summary>
	public bool RegisterHover(Control control, string text, Image image)
	{
		if (control == null || (text == null && image == null))
		{
			return false;
		}
		bool result = false;
		HoverEntry entry;
		if (text != null && hoverLabel != null)
		{
			entry.Text = text;
		}
		else
		{
			entry.Text = null;
		}
		if (image != null && hoverPictureBox != null)
		{
			entry.Image = image;
		}
		else
		{
			entry.Image = null;
		}
		if (entry.Text != null || entry.Image != null)
		{
			try
			{
				entries.Add(control, entry);
				// The whole tree is hooked rather than just the registered control, so moves over
				// unregistered siblings still update or clear the hover.
				HookControlTree(control);
				// The timer is configured and its Tick is attached only while it is stopped, which
				// keeps a single Tick subscription across registrations.
				if (!idleTimer.Enabled)
				{
					idleTimer.Interval = 100;
					idleTimer.Tick += OnIdleCheckCursor;
					idleTimer.Start();
				}
				result = true;
			}
			catch (Exception ex)
			{
				ErrorLogger.LogException(ex);
			}
		}
		return result;
	}

	/// <summary>
	/// Controls added to the tree after this walk are hooked only when a later registration reaches
	/// a control that is not yet hooked.
	/// </summary>
	private void HookControlTree(Control control)
	{
		if (control != null && !hookedControls.Contains(control))
		{
			Control topLevel = control;
			while (topLevel.Parent != null)
			{
				topLevel = topLevel.Parent;
			}
			if (!topLevelControls.Contains(topLevel))
			{
				topLevelControls.Add(topLevel);
			}
			HookControlRecursive(topLevel);
		}
	}

	private void HookControlRecursive(Control control)
	{
		if (!hookedControls.Contains(control))
		{
			hookedControls.Add(control);
			control.MouseMove += OnControlMouseMove;
		}
		foreach (Control child in control.Controls)
		{
			HookControlRecursive(child);
		}
	}

	public void UpdateHoverText(Control control, string text)
	{
		if (!entries.ContainsKey(control))
		{
			return;
		}
		// HoverEntry is a struct, so this is a copy; the assignment below stores the changed copy
		// back. Unregistered controls are silently ignored, and the display refreshes only if the
		// control is the one currently hovered.
		HoverEntry entry = (HoverEntry)entries[control];
		entry.Text = text;
		entries[control] = entry;
		if (control == currentControl)
		{
			ShowHover(((HoverEntry)entries[control]).Text, ((HoverEntry)entries[control]).Image);
		}
	}

	public void UpdateHoverImage(Control control, Image image)
	{
		if (!entries.ContainsKey(control))
		{
			return;
		}
		HoverEntry entry = (HoverEntry)entries[control];
		entry.Image = image;
		entries[control] = entry;
		if (control == currentControl)
		{
			ShowHover(((HoverEntry)entries[control]).Text, ((HoverEntry)entries[control]).Image);
		}
	}

	public void UpdateHover(Control control, string text, Image image)
	{
		if (!entries.Contains(control))
		{
			return;
		}
		HoverEntry entry = (HoverEntry)entries[control];
		entry.Text = text;
		entry.Image = image;
		entries[control] = entry;
		if (control == currentControl)
		{
			ShowHover(((HoverEntry)entries[control]).Text, ((HoverEntry)entries[control]).Image);
		}
	}

	private void OnControlMouseMove(object sender, MouseEventArgs e)
	{
		if (!(sender is Control control))
		{
			return;
		}
		// Adding the sender's Location converts the pointer from the sender's client coordinates
		// into its parent's, the frame Bounds uses. A control at (10,20) with the mouse at (5,5)
		// gives (15,25).
		Control hovered = FindHoverControl(new Point(e.X + control.Location.X, e.Y + control.Location.Y), control);
		if (hovered == null)
		{
			// With no registered control at the point, hovering an unregistered child of a
			// registered panel shows the panel's entry.
			hovered = FindRegisteredParent(control);
		}
		SetCurrentControl(hovered);
	}

	/// <summary>
	/// The point is in the parent's coordinates of control. Each child gets it shifted by
	/// control.Location. A match in a child replaces the control itself, so the deepest match wins.
	/// Unregistered or hidden controls are not matched, but their children are still searched.
	/// </summary>
	private Control FindHoverControl(Point point, Control control)
	{
		if (control == null)
		{
			return null;
		}
		Control found = null;
		if (control.Bounds.Contains(point) && entries.Contains(control) && control.Visible)
		{
			found = control;
		}
		foreach (Control child in control.Controls)
		{
			Point childPoint = new Point(point.X - control.Location.X, point.Y - control.Location.Y);
			Control childFound = FindHoverControl(childPoint, child);
			if (childFound != null)
			{
				found = childFound;
				break;
			}
		}
		return found;
	}

	/// <summary>
	/// The search starts at the parent, not the control itself, and returns null when no ancestor
	/// is registered.
	/// </summary>
	private Control FindRegisteredParent(Control control)
	{
		if (control == null)
		{
			return null;
		}
		Control parent = control.Parent;
		while (parent != null && !entries.Contains(parent))
		{
			parent = parent.Parent;
		}
		return parent;
	}

	public void OnIdleCheckCursor(object sender, EventArgs e)
	{
		bool outside = true;
		foreach (Control item in topLevelControls)
		{
			// Cursor.Position is in screen coordinates, which matches Bounds only for top-level
			// windows.
			if (item.Bounds.Contains(Cursor.Position))
			{
				outside = false;
			}
		}
		if (outside)
		{
			SetCurrentControl(null);
		}
	}

	private void SetCurrentControl(Control control)
	{
		// currentControl is set even when it is null or unregistered, so later Update calls for
		// other controls do not refresh the display.
		currentControl = control;
		if (control == null || !entries.Contains(control))
		{
			ShowHover(null, null);
			return;
		}
		ShowHover(((HoverEntry)entries[control]).Text, ((HoverEntry)entries[control]).Image);
	}

	/// <summary>
	/// Text and image fall back to their defaults independently; for example, a text-only entry
	/// shows the default image.
	/// </summary>
	private void ShowHover(string text, Image image)
	{
		if (hoverLabel != null)
		{
			if (text == null)
			{
				hoverLabel.Text = defaultText;
			}
			else
			{
				hoverLabel.Text = text;
			}
		}
		if (hoverPictureBox != null)
		{
			if (image == null)
			{
				hoverPictureBox.Image = defaultImage;
			}
			else
			{
				hoverPictureBox.Image = image;
			}
			currentImage = hoverPictureBox.Image;
		}
	}
}
