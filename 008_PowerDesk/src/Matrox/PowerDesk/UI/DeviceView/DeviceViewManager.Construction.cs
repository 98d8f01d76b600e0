using System;
using System.Collections;
using System.Windows.Forms;

namespace Matrox.PowerDesk.UI.DeviceView
{
	internal partial class DeviceViewManager
	{
		/// <summary>
		/// Draws the devices on the panel and follows its painting, clicks, mouse moves and size.
		/// Adapters, desktop components and spare outputs start shown and selectable.
		/// </summary>
		public DeviceViewManager(Panel panel, DeviceViewStyle style)
		{
			mPanel = panel;
			mViewStyle = style;
			mViewObjects = new Hashtable();
			mShowAdapters = true;
			mShowDesktopComponents = true;
			mShowDetachedOutputs = true;
			mAdaptersSelectable = true;
			mOutputsSelectable = true;
			mDesktopComponentsSelectable = true;

			LoadImages();

			mPanel.Paint += new PaintEventHandler(DeviceView_Paint);
			mPanel.Click += new EventHandler(DeviceView_Click);
			mPanel.MouseMove += new MouseEventHandler(DeviceView_MouseMove);
			mPanel.SizeChanged += new EventHandler(DeviceView_SizeChanged);
			mPanel.Disposed += new EventHandler(DeviceView_PanelDisposed);
			CustomSystemEvents.DisplayChanged += new EventHandler(DeviceView_DisplayChanged);

			Refresh();
		}

		private partial class DeviceView
		{
			public DeviceView(object device, DeviceImages images)
			{
				Device = device;
				Images = images;
				Children = new ArrayList();
				Siblings = new ArrayList();
				State = DeviceViewState.Selectable;
				Selectable = true;
			}
		}
	}
}
