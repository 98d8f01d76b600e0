/*
 * Draws the computer's graphics adapters, desktop displays and outputs as clickable pictures on a
 * Windows Forms panel, and reports which device the user picks. BuildView reads the current
 * devices and makes one DeviceView per device, with a cached image pair. It links each view under
 * its adapter and stores it in mViewObjects, keyed by the device object. UpdateViewLayout splits
 * the panel into up to three sections (adapters, desktop, detached outputs) and places every
 * view's Area. RenderView then draws all visible views into mRenderBitmap, which Paint copies to
 * the panel. MouseMove records the cursor for Click, and Select marks one view selected and raises
 * the matching typed event; Refresh reruns the whole build, layout and render sequence.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;

using Matrox.ResourceManagement;

using Matrox.PowerDesk.Win32Wrapper;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI.DeviceView
{
	#region DeviceViewManager definition

	internal partial class DeviceViewManager : IDisposable
	{
		#region Cached images

		/// <summary>
		/// Pairs a device picture with the overlay drawn on top of it when the device is selected.
		/// The constructor rejects a null for either image, so RenderView can use both images
		/// without null checks, including in the Selected case that draws HighlightLayer over a
		/// copy of Device.
		/// </summary>
		private class DeviceImages
		{
			public Image Device = null;
			public Image HighlightLayer = null;

			public DeviceImages(Image device, Image highlightLayer)
			{
				if (device == null)
				{
					throw new ArgumentNullException("device");
				}
				if (highlightLayer == null)
				{
					throw new ArgumentNullException("highlightLayer");
				}
				Device = device;
				HighlightLayer = highlightLayer;
			}
		}

		#endregion

		#region Private variables

		// Cached images
		private DeviceImages mAdapterImages;
		/// <summary>
		/// Instance references to the shared image sets, filled in by LoadImages. BuildView uses
		/// the non-detached sets for displays and desktop-attached outputs, and the detached sets
		/// for outputs that are not on the desktop.
		/// </summary>
		private DeviceImages mMonitorImages;
		private DeviceImages mDetachedMonitorImages;
		private DeviceImages mTVImages;
		private DeviceImages mDetachedTVImages;
		private DeviceImages mFlatPanelImages;
		private DeviceImages mDetachedFlatPanelImages;
		private Image mBackgroundTexture;

		// View parameters
		private DeviceViewStyle mViewStyle;
		/// <summary>
		/// The panel that this manager lays out and draws on. It becomes null once that panel is
		/// disposed, and after that Refresh and RenderView return at once.
		/// </summary>
		private Panel mPanel;
		/// <summary>
		/// Selectability per device class. DeviceClassIsSelectable reads these flags, and Select,
		/// MouseMove and RenderView combine them with each view's own Selectable flag.
		/// </summary>
		private bool mAdaptersSelectable;
		private bool mOutputsSelectable;
		private bool mDesktopComponentsSelectable;
		/// <summary>
		/// Visibility per device class. These flags decide which of the three layout sections get
		/// space and which views RenderView draws.
		/// </summary>
		private bool mShowAdapters;
		private bool mShowDesktopComponents;
		private bool mShowDetachedOutputs;

		// The various device arrays
		private IAdapter[] mAdapters;
		/// <summary>
		/// Device lists captured by the last BuildView. The public array properties hand out clones
		/// of them.
		/// </summary>
		private IAttachedDisplay[] mAttachedDisplays;
		private IAttachedOutput[] mAttachedOutputs;
		private IOutput[] mOutputs;

		// The actual data structures creating the view
		private Hashtable mViewObjects;

		// The device view for the selected device
		private DeviceView mSelectedDeviceView;

		/// <summary>
		/// Off-screen image at the panel's client size, rebuilt on every RenderView. Paint only
		/// copies it, so a change appears on screen only after RenderView runs again.
		/// </summary>
		private Bitmap mRenderBitmap;
		/// <summary>
		/// Last cursor position in panel client coordinates, stored by MouseMove. Click hit-tests
		/// with this value instead of any click coordinates, so a click selects whatever the most
		/// recent MouseMove found under the pointer.
		/// </summary>
		private Point mCursorPos = new Point(0, 0);

		#endregion

		#region Static variables

		// Static cache containers so that we don't have to load new images 
		// every time we create a device view instance.
		private static DeviceImages mSharedAdapterImages = null;
		/// <summary>
		/// Process-wide image sets. LoadImages loads each one only while it is null, so many
		/// managers share a single copy. FlushImageCache sets them back to null so that the next
		/// LoadImages reads them again.
		/// </summary>
		private static DeviceImages mSharedMonitorImages = null;
		private static DeviceImages mSharedDetachedMonitorImages = null;
		private static DeviceImages mSharedTVImages = null;
		private static DeviceImages mSharedDetachedTVImages = null;
		private static DeviceImages mSharedFlatPanelImages = null;
		private static DeviceImages mSharedDetachedFlatPanelImages = null;
		private static Image mSharedBackgroundTexture = null;

		#endregion

		#region Destructor

		/// <summary>
		/// Removes this instance's DisplayChanged handler so that later display changes no longer
		/// call Refresh on it.
		/// </summary>
		~DeviceViewManager()
		{
			CustomSystemEvents.DisplayChanged -= new EventHandler(DeviceView_DisplayChanged);
		}

		/// <summary>
		/// Removes the handler the same way the finalizer does. A newly built delegate removes the
		/// earlier one because delegate equality compares target and method. SuppressFinalize then
		/// stops the finalizer from repeating the removal.
		/// </summary>
		public void Dispose()
		{
			CustomSystemEvents.DisplayChanged -= new EventHandler(DeviceView_DisplayChanged);
			GC.SuppressFinalize(this);
		}

		#endregion

		#region AdapterClickEventArgs

		/// <summary>
		/// Carries the adapter whose view Select has just made the selected view. The other click
		/// argument classes below do the same for their device kinds.
		/// </summary>
		public class AdapterClickEventArgs : EventArgs
		{
			private IAdapter mAdapter;

			public IAdapter Adapter
			{
				get
				{
					return mAdapter;
				}
			}

			public AdapterClickEventArgs(IAdapter adapter)
			{
				mAdapter = adapter;
			}
		}

		#endregion

		#region OutputClickEventArgs

		public class OutputClickEventArgs : EventArgs
		{
			private IOutput mOutput;

			public IOutput Output
			{
				get
				{
					return mOutput;
				}
			}

			public OutputClickEventArgs(IOutput output)
			{
				mOutput = output;
			}
		}

		#endregion

		#region AttachedOutputClickEventArgs

		public class AttachedOutputClickEventArgs : EventArgs
		{
			private IAttachedOutput mAttachedOutput;

			public IAttachedOutput AttachedOutput
			{
				get
				{
					return mAttachedOutput;
				}
			}

			public AttachedOutputClickEventArgs(IAttachedOutput attachedOutput)
			{
				mAttachedOutput = attachedOutput;
			}
		}

		#endregion

		#region DisplayClickEventArgs

		public class DisplayClickEventArgs : EventArgs
		{
			private IAttachedDisplay mDisplay;

			public IAttachedDisplay Display
			{
				get
				{
					return mDisplay;
				}
			}

			public DisplayClickEventArgs(IAttachedDisplay display)
			{
				mDisplay = display;
			}
		}

		#endregion

		#region DeviceView element

		private partial class DeviceView
		{
			/// <summary>
			/// Also the key of this view in mViewObjects. Hashtable keys must be unique, so each
			/// device object (by Equals and GetHashCode) can have at most one view.
			/// </summary>
			public Object Device;                   // This could be an adapter, a monitor, or an output
			/// <summary>
			/// Set only for views that BuildView links under an adapter. Adapter views and
			/// unmatched views keep whatever value they were built with.
			/// </summary>
			public DeviceView Parent;               // The parent of this device view
			public ArrayList Children;              // The children of this device view
			public ArrayList Siblings;              // The siblings of this device view
			/// <summary>
			/// Written by the layout methods and read by RenderView as the drawing rectangle, and
			/// by Click and MouseMove for hit tests. Area is a field, so setting Area.Location or
			/// Area.Size changes the stored rectangle in place.
			/// </summary>
			public Rectangle Area;                  // The rectangle bounds of this device view
			public DeviceImages Images;             // A structure holding device (the image)
			// and highlight layer (to be drawn over
			// the image when the item is selected.
			public DeviceViewState State;           // The state of the device
			/// <summary>
			/// If this flag or the class flag for this kind of device is false, Select refuses the
			/// view and RenderView draws it faded, whatever its State.
			/// </summary>
			public bool Selectable;                 // If the device can be selected by user
		}

		#endregion

		#region System and panel event handling

		/// <summary>
		/// Any display change rebuilds the whole view from the current device lists.
		/// </summary>
		private void DeviceView_DisplayChanged(object sender, EventArgs args)
		{
			Refresh();
		}

		/// <summary>
		/// Compares against the managed panel so that only its disposal clears the reference.
		/// </summary>
		private void DeviceView_PanelDisposed(object sender, EventArgs args)
		{
			if (sender == mPanel)
			{
				mPanel = null;
			}
		}

		/// <summary>
		/// The order matters. The table is rebuilt and laid out before the old selection is
		/// restored, because Select draws with the new Areas. The refresh event is raised before
		/// the final RenderView, so any changes its handlers make to views appear in that drawing.
		/// </summary>
		public void Refresh()
		{
			if (mPanel == null)
			{
				return;
			}

			DeviceView previousSelection = mSelectedDeviceView;

			// Clearing the old selected view keeps Select from changing the state of a discarded
			// view. It also leaves nothing selected if the device has gone away.
			mViewObjects.Clear();
			mSelectedDeviceView = null;

			BuildView();
			UpdateViewLayout();

			// Restore the previous selection if the device is still there
			if (previousSelection != null && mViewObjects.ContainsKey(previousSelection.Device))
			{
				// The old selection is found again only if the device lists return an object equal
				// to the old key. Select can still decline the view, and when it accepts, it
				// raises the click event for that device again.
				Select((DeviceView)mViewObjects[previousSelection.Device]);
			}

			OnDeviceViewRefresh(this, new EventArgs());

			RenderView();
			mPanel.Invalidate();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Each event's delegate field is private. Adding and removing handlers goes through the
		/// custom accessors below.
		/// </summary>
		public delegate void AdapterClickHandler(object sender, AdapterClickEventArgs e);
		private AdapterClickHandler AdapterClickHandlers;
		public delegate void OutputClickHandler(object sender, OutputClickEventArgs e);
		private OutputClickHandler OutputClickHandlers;
		public delegate void DisplayClickHandler(object sender, DisplayClickEventArgs e);
		private DisplayClickHandler DisplayClickHandlers;
		public delegate void AttachedOutputClickHandler(object sender, AttachedOutputClickEventArgs e);
		private AttachedOutputClickHandler AttachedOutputClickHandlers;
		public delegate void DeviceViewRefreshHandler(object sender, EventArgs e);
		private DeviceViewRefreshHandler DeviceViewRefreshHandlers;


		/// <summary>
		/// Adding and removing handlers is serialized with lock(this). The On* methods read the
		/// field without taking the lock.
		/// </summary>
		public event AdapterClickHandler AdapterClicked
		{
			add
			{
				lock (this)
				{
					AdapterClickHandlers += value;
				}
			}
			remove
			{
				lock (this)
				{
					AdapterClickHandlers -= value;
				}
			}
		}

		public event OutputClickHandler OutputClicked
		{
			add
			{
				lock (this)
				{
					OutputClickHandlers += value;
				}
			}
			remove
			{
				lock (this)
				{
					OutputClickHandlers -= value;
				}
			}
		}

		public event DisplayClickHandler DisplayClicked
		{
			add
			{
				lock (this)
				{
					DisplayClickHandlers += value;
				}
			}
			remove
			{
				lock (this)
				{
					DisplayClickHandlers -= value;
				}
			}
		}

		public event AttachedOutputClickHandler AttachedOutputClicked
		{
			add
			{
				lock (this)
				{
					AttachedOutputClickHandlers += value;
				}
			}
			remove
			{
				lock (this)
				{
					AttachedOutputClickHandlers -= value;
				}
			}
		}

		public event DeviceViewRefreshHandler DeviceViewRefresh
		{
			add
			{
				lock (this)
				{
					DeviceViewRefreshHandlers += value;
				}
			}
			remove
			{
				lock (this)
				{
					DeviceViewRefreshHandlers -= value;
				}
			}
		}



		/// <summary>
		/// The delegate field is null while no handler is attached, hence the check. Handlers run
		/// at once, on the thread that called Select.
		/// </summary>
		protected void OnAdapterClicked(IAdapter adapter)
		{
			if (AdapterClickHandlers != null)
			{
				AdapterClickHandlers(this, new AdapterClickEventArgs(adapter));
			}
		}

		protected void OnOutputClicked(IOutput output)
		{
			if (OutputClickHandlers != null)
			{
				OutputClickHandlers(this, new OutputClickEventArgs(output));
			}
		}

		protected void OnAttachedOutputClicked(IAttachedOutput attachedOutput)
		{
			if (AttachedOutputClickHandlers != null)
			{
				AttachedOutputClickHandlers(this, new AttachedOutputClickEventArgs(attachedOutput));
			}
		}

		protected void OnDisplayClicked(IAttachedDisplay display)
		{
			if (DisplayClickHandlers != null)
			{
				DisplayClickHandlers(this, new DisplayClickEventArgs(display));
			}
		}

		/// <summary>
		/// The sender argument is ignored; subscribers always receive this manager as the sender.
		/// </summary>
		protected void OnDeviceViewRefresh(object sender, EventArgs e)
		{
			if (DeviceViewRefreshHandlers != null)
			{
				DeviceViewRefreshHandlers(this, e);
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// These setters only store the flag. They take effect at the next RenderView, Select or
		/// MouseMove, because unlike the Visible setters they do not redraw.
		/// </summary>
		public bool AdaptersSelectable
		{
			get
			{
                return mAdaptersSelectable;
			}
			set
			{
                mAdaptersSelectable = value;
			}
		}

		public bool OutputsSelectable
		{
			get
			{
                return mOutputsSelectable;
			}
			set
			{
                mOutputsSelectable = value;
			}
		}

		public bool DesktopComponentsSelectable
		{
			get
			{
                return mDesktopComponentsSelectable;
			}
			set
			{
                mDesktopComponentsSelectable = value;
			}
		}

		/// <summary>
		/// These setters apply the change at once. They lay the view out again, render it and
		/// repaint the panel synchronously, so mPanel must be set.
		/// </summary>
		public bool AdaptersVisible
		{
			get
			{
                return mShowAdapters;
			}
			set
			{
				mShowAdapters = value;
				UpdateViewLayout();
				RenderView();
				mPanel.Refresh();
			}
		}

		public bool DesktopComponentsVisible
		{
			get
			{
                return mShowDesktopComponents;
			}
			set
			{
				mShowDesktopComponents = value;
				UpdateViewLayout();
				RenderView();
				mPanel.Refresh();
			}
		}

		public bool OutputsVisible
		{
			get
			{
                return mShowDetachedOutputs;
			}
			set
			{
				mShowDetachedOutputs = value;
				UpdateViewLayout();
				RenderView();
				mPanel.Refresh();
			}
		}

		/// <summary>
		/// Clone makes a shallow copy. Callers cannot change the internal array, but they share the
		/// device objects in it.
		/// </summary>
		public IAdapter[] Adapters
		{
			get
			{
				return (IAdapter[])mAdapters.Clone();
			}
		}

		public IAttachedDisplay[] Displays
		{
			get
			{
				return (IAttachedDisplay[])mAttachedDisplays.Clone();
			}
		}

		public IAttachedOutput[] AttachedOutputs
		{
			get
			{
				return (IAttachedOutput[])mAttachedOutputs.Clone();
			}
		}

		public IOutput[] Outputs
		{
			get
			{
				return (IOutput[])mOutputs.Clone();
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Returns false for a device that has no view or cannot be selected. It returns true for a
		/// device that is already selected, in which case Select raises no event.
		/// </summary>
		public bool SelectDevice(Object device)
		{
            bool ret = false;

			if (mViewObjects.Contains(device))
			{
                ret = Select((DeviceView)mViewObjects[device]);
			}

			return ret;
		}

    

		public Object SelectedDevice 
		{ 
			get 
			{
				if (mSelectedDeviceView != null)
				{
					return mSelectedDeviceView.Device;
				}
				else 
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns false when the device has no view. Making the current selection unselectable
		/// does not clear mSelectedDeviceView; RenderView then draws that view faded because the
		/// flag overrides its Selected state.
		/// </summary>
		public bool MakeDeviceSelectable(Object device, bool selectable)
		{
            bool ret = false;

			if (mViewObjects.ContainsKey(device))
			{
				DeviceView view = (DeviceView)mViewObjects[device];
				view.Selectable = selectable;
				ret = true;

				RenderView();
				mPanel.Refresh();
			}

			return ret;
		}

		#endregion
        
		#region View building

		// Cache images
		private void LoadImages()
		{
			// Images are read by file name from the resources of the executing assembly. Only the
			// shared sets that are still null get loaded.
			Assembly assembly = Assembly.GetExecutingAssembly();

			if (mSharedBackgroundTexture == null)
			{
				mSharedBackgroundTexture = SolvitraResourceReader.ReadImage(assembly, @"texture.png");
			}
			if (mSharedAdapterImages == null)
			{
				mSharedAdapterImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"card.png"),
					SolvitraResourceReader.ReadImage(assembly, @"card focus.png"));
			}
			if (mSharedMonitorImages == null)
			{
				mSharedMonitorImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"monitor desktop.png"), 
					SolvitraResourceReader.ReadImage(assembly, @"monitor desktop focus.png"));
			}
			if (mSharedDetachedMonitorImages == null)
			{
				mSharedDetachedMonitorImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"monitor.png"), 
					SolvitraResourceReader.ReadImage(assembly, @"monitor focus.png"));
			}
			if (mSharedTVImages == null)
			{
				mSharedTVImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"television desktop.png"),
					SolvitraResourceReader.ReadImage(assembly, @"Television Desktop Focus.png"));
			}
			if (mSharedDetachedTVImages == null)
			{
				mSharedDetachedTVImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"television.png"),
					SolvitraResourceReader.ReadImage(assembly, @"television focus.png"));
			}
			if (mSharedFlatPanelImages == null)
			{
				mSharedFlatPanelImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"dvi_monitor desktop.png"), 
					SolvitraResourceReader.ReadImage(assembly, @"dvi_monitor desktop focus.png"));
			}
			if (mSharedDetachedFlatPanelImages == null)
			{
				mSharedDetachedFlatPanelImages = new DeviceImages(
					SolvitraResourceReader.ReadImage(assembly, @"dvi_monitor.png"), 
					SolvitraResourceReader.ReadImage(assembly, @"dvi_monitor focus.png"));
			}

			// Copies the current shared references into this instance. A later FlushImageCache
			// does not change these fields; only another LoadImages call does.
			mBackgroundTexture = mSharedBackgroundTexture;
			mAdapterImages = mSharedAdapterImages;
			mMonitorImages = mSharedMonitorImages;
			mDetachedMonitorImages = mSharedDetachedMonitorImages;
			mTVImages = mSharedTVImages;
			mDetachedTVImages = mSharedDetachedTVImages;
			mFlatPanelImages = mSharedFlatPanelImages;
			mDetachedFlatPanelImages = mSharedDetachedFlatPanelImages;
		}

		/// <summary>
		/// Flush the internal image cache.  This is useful to call if 
		/// the callers knows that a display change has occurred.
		/// </summary>
		public static void FlushImageCache()
		{
			// Only drops the shared references and does not dispose the images. Managers that
			// already copied them keep drawing with the old images.
			mSharedAdapterImages = null;
			mSharedMonitorImages = null;
			mSharedDetachedMonitorImages = null;
			mSharedTVImages = null;
			mSharedDetachedTVImages = null;
			mSharedFlatPanelImages = null;
			mSharedDetachedFlatPanelImages = null;
			mSharedBackgroundTexture = null;
		}

		/// <summary>
		/// Rebuilds all views from the current device lists. It adds to mViewObjects without
		/// clearing it first, so callers must clear it beforehand, as Refresh does.
		/// </summary>
		private void BuildView()
		{
			mAdapters = Adapter.All;
			IAttachedDisplay[] allDisplays = AttachedDisplay.All;
			// In ShowOutputs mode, mAttachedDisplays keeps only displays that fail the
			// compatibility check, because compatible displays appear later as their attached
			// outputs. In the other mode it keeps every display.
			if (mViewStyle == DeviceViewStyle.ShowOutputs)
			{
				ArrayList incompatibleDisplays = new ArrayList();

				// remove displays which support powerdesk
				foreach (IAttachedDisplay display in allDisplays)
				{
					if (!PowerDeskCompatibleDisplay.IsCompatible(display))
					{   // only add the display if it is not powerdesk compatible
						incompatibleDisplays.Add(display);
					}
				}

				mAttachedDisplays = (IAttachedDisplay[])incompatibleDisplays.ToArray(typeof(IAttachedDisplay));
			}
			else
			{
				// show displays & powerdesk compatible outputs
				mAttachedDisplays = allDisplays;
			}

			ArrayList viewAttachedOutputs = new ArrayList();
			ArrayList viewOutputs = new ArrayList();

			// Outputs are collected only from adapters that pass the compatibility check. Other
			// adapters still get a view below, but without output children.
			foreach (IAdapter adapter in mAdapters)
			{
				if (PowerDeskCompatibleAdapter.IsCompatible(adapter))
				{
					IPowerDeskCompatibleAdapter pdskAdapter = PowerDeskCompatibleAdapter.FromAdapter(adapter);

					foreach (IAttachedOutput attachedOutput in pdskAdapter.AttachedOutputs)
					{
						viewAttachedOutputs.Add(attachedOutput);
					}
					// Only show outputs that have features AND aren't already in use for the desktop
					foreach (IOutput output in pdskAdapter.Outputs)
					{
						// Skips outputs already on the desktop, which appear as attached outputs
						// instead. Of the rest, keeps only outputs usable for the desktop or for
						// features, so an output usable for neither never gets a view.
						if (!output.AttachedToDesktop)
						{
							if (output.UsableForDesktop || output.UsableForFeatures)
							{
								viewOutputs.Add(output);
							}
						}
					}
				}
			}
			mAttachedOutputs = (IAttachedOutput[])viewAttachedOutputs.ToArray(typeof(IAttachedOutput));
			mOutputs = (IOutput[])viewOutputs.ToArray(typeof(IOutput));

			// viewObjects holds every view in creation order for the final table. The typed lists
			// let the parent linking below scan only one kind of view at a time.
			ArrayList viewObjects = new ArrayList();
			ArrayList viewAdapters = new ArrayList();
			ArrayList viewDisplays = new ArrayList();
			ArrayList attachedOutputViews = new ArrayList();
			ArrayList outputViews = new ArrayList();

			// Building the hierarchical view

			// Building the adapter view
			foreach (IAdapter adapter in mAdapters)
			{
				DeviceView deviceView = new DeviceView(adapter, mAdapterImages);
				viewAdapters.Add(deviceView);
				viewObjects.Add(deviceView);
			}

			// Build device views for either attached displays or all the compatible powerdesk outputs
			if (mViewStyle == DeviceViewStyle.ShowDisplays)
			{
				// show attached displays
				foreach (IAttachedDisplay display in mAttachedDisplays)
				{
					// In ShowDisplays mode a compatible display takes its image from the monitor
					// type of its first attached output only. An incompatible display always gets
					// the plain monitor images.
					DeviceImages images = null;

					if (PowerDeskCompatibleDisplay.IsCompatible(display))
					{
						IPowerDeskCompatibleDisplay compDisplay = PowerDeskCompatibleDisplay.FromDisplay(display);
						IAttachedOutput attachedOutput = compDisplay.AttachedOutputs[0];

						IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput(attachedOutput);

						// The default label shares the cathode ray tube branch, so any unlisted
						// monitor type is drawn with the monitor images.
						switch (monitor.Type)
						{
							default:
							case MonitorType.CathodeRayTube:
							case MonitorType.Projector:
								images = mMonitorImages;
								break;

							case MonitorType.FlatPanel:
								images = mFlatPanelImages;
								break;

							case MonitorType.Television:
								images = mTVImages;
								break;
						}
					}
					else
					{
						images = mMonitorImages;
					}
					DeviceView deviceView = new DeviceView(display, images);
					viewDisplays.Add(deviceView);
					viewObjects.Add(deviceView);
				}
			}
			else
			{
				// show powerdesk compatible outputs
				// attached and unattached
				foreach (IAttachedDisplay display in AttachedDisplay.All)
				{
					// A compatible display expands into one view per attached output. An
					// incompatible display becomes one display view, so each display appears
					// either through its outputs or by itself.
					if (PowerDeskCompatibleDisplay.IsCompatible(display))
					{
						IPowerDeskCompatibleDisplay compDisplay = PowerDeskCompatibleDisplay.FromDisplay(display);

						// create device view for each attached output
						foreach (IAttachedOutput attachedOutput in compDisplay.AttachedOutputs)
						{
							DeviceImages images = null;

							IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput(attachedOutput);
							switch (monitor.Type)
							{
								default:
								case MonitorType.CathodeRayTube:
								case MonitorType.Projector:
									images = mMonitorImages;
									break;

								case MonitorType.FlatPanel:
									images = mFlatPanelImages;
									break;

								case MonitorType.Television:
									images = mTVImages;
									break;
							}
							DeviceView deviceView = new DeviceView(attachedOutput, images);
							attachedOutputViews.Add(deviceView);
							viewObjects.Add(deviceView);
						}
					}
					else
					{
						// attached display is not powerdesk compatible so create device view for display
						DeviceView deviceView = new DeviceView(display, mMonitorImages);
						viewDisplays.Add(deviceView);
						viewObjects.Add(deviceView);
					}
				}
			}
     
			// Build device view for each unattached output
			foreach (IOutput output in mOutputs)
			{
				// Detached outputs use the detached image sets, picked by monitor type with the
				// same default as above.
				DeviceImages images = null;

				IPowerDeskCompatibleMonitor monitor = PowerDeskCompatibleMonitor.FromOutput(output);
				switch (monitor.Type)
				{
					default:
					case MonitorType.CathodeRayTube:
					case MonitorType.Projector:
						images = mDetachedMonitorImages;
						break;

					case MonitorType.FlatPanel:
						images = mDetachedFlatPanelImages;
						break;

					case MonitorType.Television:
						images = mDetachedTVImages;
						break;
				}
				DeviceView deviceView = new DeviceView(output, images);
				outputViews.Add(deviceView);
				viewObjects.Add(deviceView);
			}

			// Render the view ie. create children and sibling data structures.
			// Building children
			foreach (DeviceView viewDisplay in viewDisplays)
			{
				// A display is linked under every adapter view whose device equals the display's
				// adapter. A display that matches no adapter keeps no parent and appears in no
				// child list.
				IAttachedDisplay displayDevice = (IAttachedDisplay)viewDisplay.Device;
				foreach (DeviceView viewAdapter in viewAdapters)
				{
					IAdapter adapterDevice = (IAdapter)viewAdapter.Device;
					if (displayDevice.Adapter.Equals(adapterDevice))
					{
						viewDisplay.Parent = viewAdapter;
						viewAdapter.Children.Add(viewDisplay);
					}
				}
			}

			// Attached outputs are matched through each compatible adapter's wrapper object.
			// Incompatible adapter views never receive output children.
			foreach (DeviceView viewAttachedOutput in attachedOutputViews)
			{
				IAttachedOutput attachedOutputDevice = (IAttachedOutput)viewAttachedOutput.Device;
				foreach (DeviceView viewAdapter in viewAdapters)
				{
					IAdapter adapterDevice = (IAdapter)viewAdapter.Device;
					if (PowerDeskCompatibleAdapter.IsCompatible(adapterDevice))
					{
						IPowerDeskCompatibleAdapter pdskAdapter = PowerDeskCompatibleAdapter.FromAdapter(adapterDevice);
						if (attachedOutputDevice.PowerDeskCompatibleAdapter.Equals(pdskAdapter))
						{
							viewAttachedOutput.Parent = viewAdapter;
							viewAdapter.Children.Add(viewAttachedOutput);
						}
					}
				}
			}

			foreach (DeviceView outputView in outputViews)
			{
				IOutput outputDevice = (IOutput)outputView.Device;
				foreach (DeviceView viewAdapter in viewAdapters)
				{
					IAdapter adapterDevice = (IAdapter)viewAdapter.Device;
					if (PowerDeskCompatibleAdapter.IsCompatible(adapterDevice))
					{
						IPowerDeskCompatibleAdapter pdskAdapter = PowerDeskCompatibleAdapter.FromAdapter(adapterDevice);
						if (outputDevice.PowerDeskCompatibleAdapter.Equals(pdskAdapter))
						{
							outputView.Parent = viewAdapter;
							viewAdapter.Children.Add(outputView);
						}
					}
				}
			}

			// Build the siblings from the children
			foreach (DeviceView adapterView in viewAdapters)
			{
				// Each child gets every other child of the same adapter as a sibling. For example,
				// children A, B and C give A the siblings B and C, and give B the siblings A and
				// C.
				foreach (DeviceView childView in adapterView.Children)
				{
					foreach (DeviceView siblingView in adapterView.Children)
					{
						if (siblingView != childView)
						{
							childView.Siblings.Add(siblingView);
						}
					}
				}
			}

			// Finally, build the viewObjects hashtable
			foreach (DeviceView objectView in viewObjects)
			{
				// Hashtable.Add throws ArgumentException on a duplicate key. Two views whose
				// devices are equal would therefore stop the build here.
				mViewObjects.Add(objectView.Device, objectView);
			}
		}

		// Figure out where things should go.
		private void UpdateViewLayout()
		{
			// There are three possible things to show: adapters, output, and desktop components.
			// Either all three are visible, in which case, try to show them all in one page, or
			// one of them gets its own page.

			int numSectionsVisible = 0;
			// Counts the sections that need space. With zero sections every size below stays 0.
			if (mShowAdapters)
			{
				numSectionsVisible += 1;
			}
			if (mShowDesktopComponents)
			{
				numSectionsVisible += 1;
			}
			if (mShowDetachedOutputs)
			{
				numSectionsVisible += 1;
			}

			Rectangle sectionAdapters;
			Rectangle sectionDesktop;
			Rectangle sectionOutputs;

			// We should really do this better by computing the total area needed for all sections, then figuring out how to best
			// arrange the sections in the available area.  But, we'll just do this cheaply and hope for the best.  We'll give
			// precedense to the desktopComponents section.
			if (mPanel.Width > mPanel.Height)
			{
				// A landscape panel puts sections side by side. With three sections and a client
				// width of 800 the widths are 200, 400 and 200, so the middle slot gets half the
				// width. With two sections each gets 400. Visible sections take slots in the order
				// adapters, desktop, outputs, so with adapters hidden the desktop uses slot 0.
				int[] sectionWidths = new int[3];
				switch (numSectionsVisible)
				{
					case 3:
						sectionWidths[0] = mPanel.ClientRectangle.Width / 4;
						sectionWidths[2] = sectionWidths[0]; 
						sectionWidths[1] = mPanel.ClientRectangle.Width - sectionWidths[0] - sectionWidths[2];
						break;

					case 2:
						sectionWidths[0] = mPanel.ClientRectangle.Width / 2;
						sectionWidths[1] = mPanel.ClientRectangle.Width - sectionWidths[0];
						break;

					case 1:
						sectionWidths[0] = mPanel.ClientRectangle.Width;
						break;
				}

				int index = 0;
				int xPos = 0;
				if (mShowAdapters)
				{
					// Each section is inset 10 pixels on every side. For example, a 200-wide slot
					// on a 300-high panel gives a rectangle at (10,10) with size 180 by 280.
					sectionAdapters = new Rectangle(10, 10, sectionWidths[index] - 20, mPanel.Height - 20);
					xPos += sectionWidths[index];
					index++;
				}
				else
				{
					sectionAdapters = new Rectangle(0, 0, 0, 0);
				}

				if (mShowDesktopComponents)
				{
					sectionDesktop = new Rectangle(xPos + 10, 10, sectionWidths[index] - 20, mPanel.Height - 20);
					xPos += sectionWidths[index];
					index++;
				}
				else
				{
					sectionDesktop = new Rectangle(0, 0, 0, 0);
				}

				if (mShowDetachedOutputs)
				{
					sectionOutputs = new Rectangle(xPos + 10, 10, sectionWidths[index] - 20, mPanel.Height - 20);
				}
				else
				{
					sectionOutputs = new Rectangle(0, 0, 0, 0);
				}
			}
			else
			{
				// A portrait or square panel stacks the sections vertically. With three sections
				// and a client height of 600 each section is 200 high, and the middle one also
				// gets any rounding remainder.
				int[] sectionHeights = new int[3];
				switch (numSectionsVisible)
				{
					case 3:
						sectionHeights[0] = mPanel.ClientRectangle.Height / 3;
						sectionHeights[2] = sectionHeights[0];
						sectionHeights[1] = mPanel.ClientRectangle.Height - sectionHeights[0] - sectionHeights[2];
						break;

					case 2:
						sectionHeights[0] = mPanel.ClientRectangle.Height / 2;
						sectionHeights[1] = mPanel.ClientRectangle.Height - sectionHeights[0];
						break;

					case 1:
						sectionHeights[0] = mPanel.ClientRectangle.Height;
						break;
				}

				int index = 0;
				int yPos = 0;
				if (mShowAdapters)
				{
					sectionAdapters = new Rectangle(10, 10, mPanel.Width - 20, sectionHeights[index] - 20);
					yPos += sectionHeights[index];
					index++;
				}
				else
				{
					sectionAdapters = new Rectangle(0, 0, 0, 0);
				}

				if (mShowDesktopComponents)
				{
					sectionDesktop = new Rectangle(10, yPos + 10, mPanel.Width - 20, sectionHeights[index] - 20);
					yPos += sectionHeights[index];
					index++;
				}
				else
				{
					sectionDesktop = new Rectangle(0, 0, 0, 0);
				}

				if (mShowDetachedOutputs)
				{
					sectionOutputs = new Rectangle(10, yPos + 10, mPanel.Width - 20, sectionHeights[index] - 20);
					yPos += sectionHeights[index];
					index++;
				}
				else
				{
					sectionOutputs = new Rectangle(0, 0, 0, 0);
				}
			}

			// Hidden sections still go through their layout with an empty rectangle. The scales
			// then come out as zero, so those views get zero-size Areas, which never contain the
			// cursor in Click or MouseMove.
			UpdateViewLayoutForAdapters(sectionAdapters);
			UpdateViewLayoutForDesktop(sectionDesktop);
			UpdateViewLayoutForOutputs(sectionOutputs);
		}

		/// <summary>
		/// Stacks adapters vertically, one full-width cell each, and scales the adapter image
		/// uniformly to fit and centre in its cell. Example: a 180 by 560 section with 2 adapters
		/// gives 180 by 280 cells. A 300 by 100 image has xScale 0.6 and yScale 2.8, so it is drawn
		/// at 180 by 60, offset (280−60)/2 = 110 down in its cell.
		/// </summary>
		private void UpdateViewLayoutForAdapters(Rectangle sectionAdapters)
		{
			// Count how many adapters we have so we can figure out how to arrange them.
			int numAdapters = 0;

			foreach (Object key in mViewObjects.Keys)
			{
				if (key is IAdapter)
				{
					numAdapters++;
				}
			}

			// Simple layout by side-by-side rows for now
            DeviceView adapterView;

            float xScale;
            float yScale;
            float scale;

            int newWidth;
            int newHeight;

            int cellWidth = sectionAdapters.Width;
            int cellHeight = sectionAdapters.Height / numAdapters;

            int viewIndex = 0;
            // Adapters take cells in the order the Hashtable enumerates its keys, which need not
            // match the order of the adapter list.
            foreach (Object key in mViewObjects.Keys)
            {
                if (key is IAdapter)
                {
                    adapterView = (DeviceView)mViewObjects[key];

                    xScale = (float)cellWidth / mAdapterImages.Device.Width;
                    yScale = (float)cellHeight / mAdapterImages.Device.Height;
                    scale = Math.Min(xScale, yScale);
                    newWidth = (int)(mAdapterImages.Device.Width * scale);
                    newHeight = (int)(mAdapterImages.Device.Height * scale);

                    adapterView.Area.Location = new Point(
                        sectionAdapters.Left + Math.Abs(cellWidth - newWidth) / 2,
                        sectionAdapters.Top + (viewIndex * cellHeight) + Math.Abs(cellHeight - newHeight) / 2);
                    adapterView.Area.Size = new System.Drawing.Size(newWidth, newHeight);

                    viewIndex++;
                }
            }
		}

		/// <summary>
		/// Fits the whole virtual screen into the section with its aspect ratio kept, then maps
		/// every display and attached output into that rectangle.
		/// </summary>
		private void UpdateViewLayoutForDesktop(Rectangle sectionDesktop)
		{
			// The first thing we need to do is figure out where the virtual desktop should go between the various
			// allotted sections.
			// Try to draw the virtual desktop as big as possible while maintaining aspect ratios
			Rectangle virtualDesktop = new Rectangle(0, 0, 0, 0);
			int actualHeight;
			int actualWidth;

			int desktopWidth = Win32System.GetSystemMetrics(Win32System.SM_CXVIRTUALSCREEN);
			int desktopHeight = Win32System.GetSystemMetrics(Win32System.SM_CYVIRTUALSCREEN);

			// The axis with the larger screen-to-section ratio limits the size. Example: a 3840 by
			// 1080 screen in a 400 by 300 section gives ratios 9.6 and 3.6, so the width is
			// limited. The height becomes 400·1080/3840 = 112, centred (300−112)/2 = 94 pixels
			// down.
			if ((float)desktopWidth / (float)sectionDesktop.Width > (float)desktopHeight / (float)sectionDesktop.Height)
			{
				// use desktopWidth
				actualHeight = (sectionDesktop.Width * desktopHeight) / desktopWidth;
				virtualDesktop.Location =
					new Point(sectionDesktop.Left,
					sectionDesktop.Top + Math.Abs(actualHeight - sectionDesktop.Height) / 2);
				virtualDesktop.Size = new System.Drawing.Size(sectionDesktop.Width, actualHeight);
			}
			else
			{
				// use desktopHeight
				actualWidth = (sectionDesktop.Height * desktopWidth) / desktopHeight;
				virtualDesktop.Location =
					new Point(sectionDesktop.Left + Math.Abs(actualWidth - sectionDesktop.Width) / 2,
					sectionDesktop.Top);
				virtualDesktop.Size = new System.Drawing.Size(actualWidth, sectionDesktop.Height);
			}

			// The virtual screen origin is subtracted so that a monitor left of or above the
			// primary monitor, with negative coordinates, still maps inside the section.
			int virtualDesktopLeft = Win32System.GetSystemMetrics(Win32System.SM_XVIRTUALSCREEN);
			int virtualDesktopTop = Win32System.GetSystemMetrics(Win32System.SM_YVIRTUALSCREEN);

			// One ratio serves both axes because the aspect ratio is kept. In the example above it
			// is 400/3840, about 0.104, so a display at left 1920 lands about 200 pixels from the
			// rectangle's left edge.
			float desktopRatio = (float)virtualDesktop.Width / (float)desktopWidth;

			foreach (Object key in mViewObjects.Keys)
			{
				DeviceView view = (DeviceView)mViewObjects[key];
				if (view.Device is IAttachedDisplay)
				{
					IAttachedDisplay display = (IAttachedDisplay)view.Device;
					view.Area.Location = 
						new Point((int)((display.Area.Left - virtualDesktopLeft) * desktopRatio) + virtualDesktop.Location.X,
						(int)((display.Area.Top - virtualDesktopTop) * desktopRatio) + virtualDesktop.Location.Y);
					view.Area.Size =
						new System.Drawing.Size((int)(display.Area.Width * desktopRatio),
						(int)(display.Area.Height * desktopRatio));
				}
				else if (view.Device is IAttachedOutput)
				{
					IAttachedOutput attachedOutput = (IAttachedOutput)view.Device;
					view.Area.Location =
						new Point((int)((attachedOutput.Area.Left - virtualDesktopLeft) * desktopRatio) + virtualDesktop.Location.X,
						(int)((attachedOutput.Area.Top - virtualDesktopTop) * desktopRatio) + virtualDesktop.Location.Y);
					view.Area.Size =
						new System.Drawing.Size((int)(attachedOutput.Area.Width * desktopRatio),
						(int)(attachedOutput.Area.Height * desktopRatio));
				}
			}
		}

		/// <summary>
		/// Places detached outputs in a near-square grid. A view counts as a detached output when
		/// its device is an IOutput but not an IAttachedOutput, the same test that
		/// DeviceClassIsSelectable and DeviceClassIsVisible use.
		/// </summary>
		private void UpdateViewLayoutForOutputs(Rectangle sectionOutputs)
		{
			// Count how many outputs we have
			int numOutputs = 0;

			foreach (Object key in mViewObjects.Keys)
			{
				DeviceView view = (DeviceView)mViewObjects[key];
				if ((view.Device is IOutput) && !(view.Device is IAttachedOutput))
				{
					numOutputs++;
				}
			}

			// Returning early when there are no outputs avoids computing a grid for zero elements.
			if (numOutputs == 0)
			{
				return;
			}
	
			// Compute tile dimension so we can place things evenly.
			int numCellsWide, numCellsHigh;
			ComputeTilesDimensions(numOutputs, out numCellsWide, out numCellsHigh);

			// Each output image is then scaled uniformly to fit its cell and centred, just as
			// adapter images are. Example: 5 outputs in a 360 by 200 section give a 3 by 2 grid of
			// 120 by 100 cells.
			int cellW = sectionOutputs.Width / numCellsWide;
			int cellH = sectionOutputs.Height / numCellsHigh;

			int renderX, renderY;


			DeviceView outputView;
			float xScale, yScale, scale;
			int newWidth, newHeight;


			// Simple row wrapping for now
			int outputIndex = 0;
			foreach (Object key in mViewObjects.Keys)
			{
				outputView = (DeviceView)mViewObjects[key];

				if ((outputView.Device is IOutput) && !(outputView.Device is IAttachedOutput))
				{
					// Outputs fill cells row by row in the Hashtable's enumeration order.
					ComputeElementPosition(numCellsWide, numCellsHigh, outputIndex, out renderX, out renderY);

					xScale = (float)cellW / outputView.Images.Device.Width;
					yScale = (float)cellH / outputView.Images.Device.Height;
					scale = Math.Min(xScale, yScale);

					newWidth = (int)(outputView.Images.Device.Width * scale);
					newHeight = (int)(outputView.Images.Device.Height * scale);

					outputView.Area.Location = new Point(sectionOutputs.Left + (renderX * cellW) + Math.Abs(cellW - newWidth) / 2,
						sectionOutputs.Top + (renderY * cellH) + Math.Abs(cellH - newHeight) / 2);
					outputView.Area.Size = new System.Drawing.Size(newWidth, newHeight);

					outputIndex++;
				}
			}
		}

		#endregion

		#region Devicd View display layout

		// given the number of elements to arrange and the total width and height
		// available an element arrangement taking up as much space as possible
		// will be computed.  That arrangement will preserve aspect ratio.
		private void ComputeTilesDimensions(int numElements, out int numCellsWide, out int numCellsHigh)
		{   // Try to lay things out as square as possible.
			// The first thing we'll do is try to compute the max number of elements we can fit per row.
			// Assuming no restrictions on minimum element size.

			numCellsWide = (int)Math.Ceiling(Math.Sqrt(numElements));

			// Width is the rounded-up square root and height is the number of rows needed. For
			// example, 5 elements give 3 wide and 2 high, and 4 give 2 by 2, so there are always
			// at least as many cells as elements.
			numCellsHigh = (int)Math.Ceiling((double)numElements / (double)numCellsWide);
		}

		/// <summary>
		/// Works in row-major order. For example, in a grid 3 cells wide, element index 4 lands in
		/// column 1, row 1.
		/// </summary>
		private void ComputeElementPosition(int numCellsWide, int numCellsHigh, int elementIndex, out int xPos, out int yPos)
		{   // Given an index of an element, find its position within the cell layout.
			xPos = elementIndex % numCellsWide;
			yPos = elementIndex / numCellsWide;
		}

		#endregion

		#region Device View event handling

		// Device View event handling and painting

		private void DeviceView_Click(object sender, EventArgs args)
		{
			// See if anything was clicked
			IDictionaryEnumerator itr = mViewObjects.GetEnumerator();

			// The first view, in Hashtable enumeration order, whose Area contains the last
			// recorded cursor position ends the search. If Select declines that view, no other
			// view is tried.
			while (itr.MoveNext())
			{
				DeviceView current = (DeviceView)itr.Value;
				if (current.Area.Contains(mCursorPos))
				{
					// I got you!
					Select(current);
					// no need to look any longer... let's just return.
					return;
				}
			}
		}

		/// <summary>
		/// Returns true whenever the view can be selected, even if it is already selected. The
		/// event and the redraw happen only when the selection actually changes. IAttachedOutput is
		/// tested before IOutput, so an attached output raises only the attached-output event.
		/// </summary>
		private bool Select(DeviceView view)
		{
			bool ret = false;

			if ((view.Selectable) && (DeviceClassIsSelectable(view)))
			{
				ret = true;

				if (view != mSelectedDeviceView)
				{
					// No longer the selected object
					if (mSelectedDeviceView != null)
					{
						mSelectedDeviceView.State = DeviceViewState.Selectable;
					}

					// I am now the selected object!
					view.State = DeviceViewState.Selected;
					mSelectedDeviceView = view;

					// The event is raised before the redraw, so handlers see the new
					// SelectedDevice while the panel still shows the old drawing.
					if (view.Device is IAdapter)
					{
						OnAdapterClicked((IAdapter)view.Device);
					}
					else if (view.Device is IAttachedDisplay)
					{
						OnDisplayClicked((IAttachedDisplay)view.Device);
					}
					else if (view.Device is IAttachedOutput)
					{
						OnAttachedOutputClicked((IAttachedOutput)view.Device);
					}
					else if (view.Device is IOutput)
					{
						OnOutputClicked((IOutput)view.Device);
					}

					RenderView();
					mPanel.Refresh();
				}
			}

			return ret;
		}

		/// <summary>
		/// A resize needs a new layout and a new bitmap at the new client size.
		/// </summary>
		private void DeviceView_SizeChanged(object sender, EventArgs args)
		{
			UpdateViewLayout();
			RenderView();
			mPanel.Refresh();
		}

		/// <summary>
		/// Clears the panel with its back colour and copies the prepared bitmap. This handler does
		/// no device drawing itself; that happens in RenderView.
		/// </summary>
		private void DeviceView_Paint(object sender, PaintEventArgs args)
		{
			Panel panel = (Panel)sender;

			SolidBrush brush = new SolidBrush(panel.BackColor);
			args.Graphics.FillRectangle(brush, 0,0,panel.Width,panel.Height);
			brush.Dispose();

			args.Graphics.DrawImage(mRenderBitmap, 0, 0);
		}

		/// <summary>
		/// Shows the hand cursor only when the first view found under the pointer can be selected.
		/// If that view cannot be selected, the search stops and the default cursor is shown even
		/// when a selectable view overlaps it.
		/// </summary>
		private void DeviceView_MouseMove(object sender, MouseEventArgs args)
		{
            bool foundObject = false;
			mCursorPos = mPanel.PointToClient(Control.MousePosition);

			IDictionaryEnumerator itr = mViewObjects.GetEnumerator();

			while (itr.MoveNext())
			{
				DeviceView current = (DeviceView)itr.Value;
				if (current.Area.Contains(mCursorPos))
				{
					if (!current.Selectable || !DeviceClassIsSelectable(current))
					{
						break;
					}

					foundObject = true;
					break;
				}
			}

			if (foundObject)
			{
				mPanel.Cursor = Cursors.Hand;
			}
			else
			{
				mPanel.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The detached-output test comes before the IAttachedOutput test, so attached outputs and
		/// displays both follow the desktop-components flag. A device of any other kind is never
		/// selectable.
		/// </summary>
		private bool DeviceClassIsSelectable(DeviceView view)
		{
			bool ret = false;

			if (view.Device is IAdapter)
			{        
				ret = mAdaptersSelectable;
			}
			else if ((view.Device is IOutput) && !(view.Device is IAttachedOutput))
			{        
				ret = mOutputsSelectable;
			}
			else if (view.Device is IAttachedOutput)
			{
				ret = mDesktopComponentsSelectable;
			}
			else if (view.Device is IAttachedDisplay)
			{
				ret = mDesktopComponentsSelectable;
			}
			
			return ret;
		}

        /// <summary>
        /// Uses the same class mapping as DeviceClassIsSelectable, with the visibility flags in
        /// place of the selectability flags.
        /// </summary>
        private bool DeviceClassIsVisible(DeviceView view)
        {
            bool ret = false;

            if (view.Device is IAdapter)
            {        
                ret = mShowAdapters;
            }
            else if ((view.Device is IOutput) && !(view.Device is IAttachedOutput))
            {        
                ret = mShowDetachedOutputs;
            }
            else if (view.Device is IAttachedOutput)
            {
                ret = mShowDesktopComponents;
            }
            else if (view.Device is IAttachedDisplay)
            {
                ret = mShowDesktopComponents;
            }
			
            return ret;
        }

		/// <summary>
		/// An identity colour matrix except for the alpha entry. With alpha 0.3, colours stay the
		/// same and every pixel keeps 30% of its opacity.
		/// </summary>
		private ColorMatrix CreateAlphaColorMatrix(float alpha)
		{
            float[][] arrayMatrices =
                              {
                                  new float[] {1, 0, 0, 0, 0},
                                  new float[] {0, 1, 0, 0, 0},
                                  new float[] {0, 0, 1, 0, 0},
                                  new float[] {0, 0, 0, alpha, 0},
                                  new float[] {0, 0, 0, 0, 1}
                              };
			return new ColorMatrix(arrayMatrices);
		}

		private void RenderView()
		{
			if (mPanel == null)
			{
				return;
			}

			// Bitmap creation throws for a zero width or height, for example when the panel is
			// minimized, so drawing is skipped and the previous bitmap is kept.
			if ((mPanel.ClientSize.Width <= 0) || (mPanel.ClientSize.Height <= 0))
			{
				return;
			}

			Graphics graphics = null;
			try
			{
				// If the panel's Graphics cannot be created, the error is logged and the previous
				// bitmap stays in use.
				graphics = mPanel.CreateGraphics();
			}
			catch (Exception e)
			{
				Log.WriteException(e);
				return;
			}

			if (mRenderBitmap != null)
			{
				mRenderBitmap.Dispose();
			}
			// The panel's Graphics is used only to give the new bitmap matching resolution and is
			// released right after. The old bitmap is disposed first so that repeated renders do
			// not hold old images.
			mRenderBitmap = new Bitmap(mPanel.ClientSize.Width, mPanel.ClientSize.Height, graphics);
			graphics.Dispose();

			Graphics viewGraphics = Graphics.FromImage(mRenderBitmap);

			// Clear the background
			SolidBrush bgBrush = new SolidBrush(mPanel.BackColor);
			viewGraphics.FillRectangle(bgBrush, 0,0,mRenderBitmap.Width,mRenderBitmap.Height);
			bgBrush.Dispose();

			bool selectable;
			DeviceViewState state;
			ColorMatrix alpha;
			ImageAttributes alphaAttrib;
			Image temp;
			Graphics tempGraphics;


			foreach (DeviceView objectView in mViewObjects.Values)
			{
				if (DeviceClassIsVisible(objectView))
				{
					// Being unselectable overrides the stored State, so even the selected view is
					// drawn faded when its flags forbid selection.
					selectable = objectView.Selectable && DeviceClassIsSelectable(objectView);

					// Make disabled if necessary
					state = objectView.State;
					if (!selectable)
					{
						state = DeviceViewState.Disabled;
					}

					switch (state)
					{
						case DeviceViewState.Disabled:
							// Transparent render
							alpha = CreateAlphaColorMatrix(0.3f);
							alphaAttrib = new ImageAttributes();
							alphaAttrib.SetColorMatrix(alpha, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

							viewGraphics.DrawImage(objectView.Images.Device, 
								objectView.Area, 
								0,
								0,
								objectView.Images.Device.Width,
								objectView.Images.Device.Height,
								GraphicsUnit.Pixel,
								alphaAttrib);

							break;

						case DeviceViewState.Selectable:
							// Render as is
							viewGraphics.DrawImage(objectView.Images.Device, 
								objectView.Area, 
								0,
								0,
								objectView.Images.Device.Width,
								objectView.Images.Device.Height,
								GraphicsUnit.Pixel);

							break;

						case DeviceViewState.Selected:
							// Render as is, but with the highlight layer drawn over it
							temp = (Image)objectView.Images.Device.Clone();
							tempGraphics = Graphics.FromImage(temp);
							tempGraphics.DrawImage(objectView.Images.HighlightLayer, new System.Drawing.Point(0, 0));
							viewGraphics.DrawImage(temp, objectView.Area);
							tempGraphics.Dispose();
							temp.Dispose();
							break;

						default:
							// A state with no drawing branch stops the render with an exception,
							// leaving the bitmap only partly drawn.
							throw new ApplicationException("Device state not recognized - device can't be shown correctly.");
					}
				}
			}
			viewGraphics.Dispose();
		}

		#endregion
	}

	#endregion
}
