/*
 * A WinForms sub-panel that shows hardware details, with a device picture of adapters and outputs
 * above a two-column list. The first time the panel becomes visible it builds a DeviceViewManager
 * over the render panel and subscribes to its click and refresh events. Each show or refresh marks
 * incompatible adapters and displays as unselectable and selects the first compatible adapter. A
 * click on an adapter, an output or an attached output clears the list and refills it from
 * string-manager lookups: heading rows have one cell and detail rows have a label and a value.
 * Load and the Back link both rely on Parent being a FormControlPanel, and Dispose unhooks the
 * view's events before disposing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Matrox.PowerDesk.UI.DeviceView;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI
{
	/// <summary>
	/// Implements ControlSubPanel so the hosting control panel can ask for its title, default image
	/// and default description.
	/// </summary>
	internal class PanelInformation : SolleNix.PanelWatermark, ControlSubPanel
	{
		public PanelInformation()
		{
			InitializeComponent();
			// The image is read once from the executing assembly's resources, and the DefaultImage
			// property hands it out.
			mDefaultImage = Matrox.ResourceManagement.SolvitraResourceReader.ReadImage(System.Reflection.Assembly.GetExecutingAssembly(), "Hardware Info.png");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// mView is created only when the panel first becomes visible, so it stays null if
				// the panel was never shown. The handlers are removed before Dispose so the view
				// keeps no references back to this panel.
				if (mView != null)
				{
					mView.AdapterClicked -= new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.AdapterClickHandler(this.DeviceViewManager_AdapterClicked);
					mView.OutputClicked -= new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.OutputClickHandler(this.DeviceViewManager_OutputClicked);
					mView.AttachedOutputClicked -= new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.AttachedOutputClickHandler(this.DeviceViewManager_AttachedOutputClicked);
					mView.DeviceViewRefresh -= new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
					mView.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-generated layout. Most property values are read from the class's resource file,
		/// so size, position and text can be localized without code changes.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PanelInformation));
			this.PanelDeviceView = new SolleNix.RenderPanel();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.ListViewInformation = new System.Windows.Forms.ListView();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.LabelTitle = new System.Windows.Forms.Label();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.SuspendLayout();
			// 
			// PanelDeviceView
			//
			this.PanelDeviceView.AccessibleDescription = ((string)(resources.GetObject("PanelDeviceView.AccessibleDescription")));
			this.PanelDeviceView.AccessibleName = ((string)(resources.GetObject("PanelDeviceView.AccessibleName")));
			this.PanelDeviceView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PanelDeviceView.Anchor")));
			this.PanelDeviceView.AutoScroll = ((bool)(resources.GetObject("PanelDeviceView.AutoScroll")));
			this.PanelDeviceView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMargin")));
			this.PanelDeviceView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.AutoScrollMinSize")));
			this.PanelDeviceView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(67)), ((System.Byte)(78)), ((System.Byte)(203)));
			this.PanelDeviceView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PanelDeviceView.BackgroundImage")));
			this.PanelDeviceView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PanelDeviceView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PanelDeviceView.Dock")));
			this.PanelDeviceView.DoubleBuffered = true;
			this.PanelDeviceView.Enabled = ((bool)(resources.GetObject("PanelDeviceView.Enabled")));
			this.PanelDeviceView.Font = ((System.Drawing.Font)(resources.GetObject("PanelDeviceView.Font")));
			this.PanelDeviceView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PanelDeviceView.ImeMode")));
			this.PanelDeviceView.Location = ((System.Drawing.Point)(resources.GetObject("PanelDeviceView.Location")));
			this.PanelDeviceView.Name = "PanelDeviceView";
			this.PanelDeviceView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PanelDeviceView.RightToLeft")));
			this.PanelDeviceView.Size = ((System.Drawing.Size)(resources.GetObject("PanelDeviceView.Size")));
			this.PanelDeviceView.TabIndex = ((int)(resources.GetObject("PanelDeviceView.TabIndex")));
			this.PanelDeviceView.TabStop = true;
			this.PanelDeviceView.Text = resources.GetString("PanelDeviceView.Text");
			this.PanelDeviceView.Visible = ((bool)(resources.GetObject("PanelDeviceView.Visible")));
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = resources.GetString("columnHeader1.Text");
			this.columnHeader1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader1.TextAlign")));
			this.columnHeader1.Width = ((int)(resources.GetObject("columnHeader1.Width")));
			// 
			// ListViewInformation
			// 
			this.ListViewInformation.AccessibleDescription = ((string)(resources.GetObject("ListViewInformation.AccessibleDescription")));
			this.ListViewInformation.AccessibleName = ((string)(resources.GetObject("ListViewInformation.AccessibleName")));
			this.ListViewInformation.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ListViewInformation.Alignment")));
			this.ListViewInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ListViewInformation.Anchor")));
			this.ListViewInformation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.ListViewInformation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListViewInformation.BackgroundImage")));
			this.ListViewInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																												 this.columnHeader1,
																																												 this.columnHeader2});
			this.ListViewInformation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ListViewInformation.Dock")));
			this.ListViewInformation.Enabled = ((bool)(resources.GetObject("ListViewInformation.Enabled")));
			this.ListViewInformation.Font = ((System.Drawing.Font)(resources.GetObject("ListViewInformation.Font")));
			this.ListViewInformation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ListViewInformation.FullRowSelect = true;
			this.ListViewInformation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.ListViewInformation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ListViewInformation.ImeMode")));
			this.ListViewInformation.LabelWrap = ((bool)(resources.GetObject("ListViewInformation.LabelWrap")));
			this.ListViewInformation.Location = ((System.Drawing.Point)(resources.GetObject("ListViewInformation.Location")));
			this.ListViewInformation.MultiSelect = false;
			this.ListViewInformation.Name = "ListViewInformation";
			this.ListViewInformation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ListViewInformation.RightToLeft")));
			this.ListViewInformation.Size = ((System.Drawing.Size)(resources.GetObject("ListViewInformation.Size")));
			this.ListViewInformation.TabIndex = ((int)(resources.GetObject("ListViewInformation.TabIndex")));
			this.ListViewInformation.Text = resources.GetString("ListViewInformation.Text");
			this.ListViewInformation.View = System.Windows.Forms.View.Details;
			this.ListViewInformation.Visible = ((bool)(resources.GetObject("ListViewInformation.Visible")));
			this.ListViewInformation.Resize += new System.EventHandler(this.ListViewInformation_Resize);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = resources.GetString("columnHeader2.Text");
			this.columnHeader2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeader2.TextAlign")));
			this.columnHeader2.Width = ((int)(resources.GetObject("columnHeader2.Width")));
			// 
			// LabelTitle
			//
			this.LabelTitle.AccessibleDescription = ((string)(resources.GetObject("LabelTitle.AccessibleDescription")));
			this.LabelTitle.AccessibleName = ((string)(resources.GetObject("LabelTitle.AccessibleName")));
			this.LabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelTitle.Anchor")));
			this.LabelTitle.AutoSize = ((bool)(resources.GetObject("LabelTitle.AutoSize")));
			this.LabelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelTitle.Dock")));
			this.LabelTitle.Enabled = ((bool)(resources.GetObject("LabelTitle.Enabled")));
			this.LabelTitle.Font = ((System.Drawing.Font)(resources.GetObject("LabelTitle.Font")));
			this.LabelTitle.Image = ((System.Drawing.Image)(resources.GetObject("LabelTitle.Image")));
			this.LabelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTitle.ImageAlign")));
			this.LabelTitle.ImageIndex = ((int)(resources.GetObject("LabelTitle.ImageIndex")));
			this.LabelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelTitle.ImeMode")));
			this.LabelTitle.Location = ((System.Drawing.Point)(resources.GetObject("LabelTitle.Location")));
			this.LabelTitle.Name = "LabelTitle";
			this.LabelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelTitle.RightToLeft")));
			this.LabelTitle.Size = ((System.Drawing.Size)(resources.GetObject("LabelTitle.Size")));
			this.LabelTitle.TabIndex = ((int)(resources.GetObject("LabelTitle.TabIndex")));
			this.LabelTitle.Text = resources.GetString("LabelTitle.Text");
			this.LabelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("LabelTitle.TextAlign")));
			this.LabelTitle.Visible = ((bool)(resources.GetObject("LabelTitle.Visible")));
			// 
			// ImageLinkBack
			//
			this.ImageLinkBack.AccessibleDescription = ((string)(resources.GetObject("ImageLinkBack.AccessibleDescription")));
			this.ImageLinkBack.AccessibleName = ((string)(resources.GetObject("ImageLinkBack.AccessibleName")));
			this.ImageLinkBack.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImageLinkBack.Anchor")));
			this.ImageLinkBack.AutoScroll = ((bool)(resources.GetObject("ImageLinkBack.AutoScroll")));
			this.ImageLinkBack.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMargin")));
			this.ImageLinkBack.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.AutoScrollMinSize")));
			this.ImageLinkBack.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.BackgroundImage")));
			this.ImageLinkBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImageLinkBack.Dock")));
			this.ImageLinkBack.Enabled = ((bool)(resources.GetObject("ImageLinkBack.Enabled")));
			this.ImageLinkBack.Font = ((System.Drawing.Font)(resources.GetObject("ImageLinkBack.Font")));
			this.ImageLinkBack.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.HoveringImage")));
			this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkBack.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.Image")));
			this.ImageLinkBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImageLinkBack.ImeMode")));
			this.ImageLinkBack.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.Location = ((System.Drawing.Point)(resources.GetObject("ImageLinkBack.Location")));
			this.ImageLinkBack.Name = "ImageLinkBack";
			this.ImageLinkBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImageLinkBack.RightToLeft")));
			this.ImageLinkBack.Size = ((System.Drawing.Size)(resources.GetObject("ImageLinkBack.Size")));
			this.ImageLinkBack.TabIndex = ((int)(resources.GetObject("ImageLinkBack.TabIndex")));
			this.ImageLinkBack.TabStop = true;
			this.ImageLinkBack.Text = resources.GetString("ImageLinkBack.Text");
			this.ImageLinkBack.Visible = ((bool)(resources.GetObject("ImageLinkBack.Visible")));
			this.ImageLinkBack.Click += new System.EventHandler(this.ImageLinkBack_Click);
			// 
			// PanelInformation
			//
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ImageLinkBack,
																		  this.LabelTitle,
																		  this.ListViewInformation,
																		  this.PanelDeviceView});
			this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PanelInformation";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
			this.Visible = ((bool)(resources.GetObject("$this.Visible")));
			this.Resize += new System.EventHandler(this.PanelInformation_Resize);
			this.Load += new System.EventHandler(this.PanelInformation_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelInformation_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		
		#region ControlSubPanel

		string ControlSubPanel.TitleText
		{
			// The string is looked up on every get, so a change of language in the string manager
			// shows up the next time the title is read.
			get { return StaticManagers.StringManager.GetString("PanelTitle.GraphicsInformation"); }
		}

		Image ControlSubPanel.DefaultImage
		{
			get {return mDefaultImage;}
		}

		string ControlSubPanel.DefaultText
		{
			get {return StaticManagers.StringManager.GetString("InformationPanel.Description.Default");}
		}

		#endregion

		// Event handlers

		private void PanelInformation_Load(object sender, System.EventArgs e)
		{
			// The cast throws if the panel is hosted by anything other than a FormControlPanel.
			// The parent must therefore be set before the Load event fires.
			FormControlPanel panel = (FormControlPanel) Parent;
			mDescManager = panel.ControlDescriptionManager;

			string textDescriptionDeviceView = StaticManagers.StringManager.GetString("InformationPanel.Description.DeviceView");
			string textDescriptionInformation = StaticManagers.StringManager.GetString("InformationPanel.Description.Information");
			string textDescriptionBack = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");

			// Registers hover descriptions for the three interactive controls with the parent's
			// shared description manager.
			mDescManager.AddControl(PanelDeviceView, textDescriptionDeviceView);
			mDescManager.AddControl(ListViewInformation, textDescriptionInformation);
			mDescManager.AddControl(ImageLinkBack, textDescriptionBack);
		}

		private void PanelInformation_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// The view and its handlers are created once, which keeps later hide and show
				// cycles from subscribing the same handlers again.
				if (mView == null)
				{
					mView = new DeviceViewManager(PanelDeviceView, DeviceViewStyle.ShowOutputs);

					mView.AdapterClicked += new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.AdapterClickHandler(this.DeviceViewManager_AdapterClicked);
					mView.OutputClicked += new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.OutputClickHandler(this.DeviceViewManager_OutputClicked);
					mView.AttachedOutputClicked += new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.AttachedOutputClickHandler(this.DeviceViewManager_AttachedOutputClicked);
					mView.DeviceViewRefresh += new Matrox.PowerDesk.UI.DeviceView.DeviceViewManager.DeviceViewRefreshHandler(this.DeviceViewManager_DeviceViewRefresh);
				}
				// Runs on every show, so selectability and the selected adapter are re-applied
				// even when no refresh event came from the view.
				RefreshSelectedDevice();
			}
		}

		private void DeviceViewManager_DeviceViewRefresh(object sender, EventArgs args)
		{
			RefreshSelectedDevice();
		}

		// Refreshes the selected device in the device view widget
		void RefreshSelectedDevice()
		{
			// Adapters and displays that fail the compatibility checks are made unselectable.
			// Nothing in this method makes a device selectable again.
			foreach (Matrox.PowerDesk.Devices.IAdapter adapter in mView.Adapters)
			{
				if (!PowerDeskCompatibleAdapter.IsCompatible(adapter))
				{
					mView.MakeDeviceSelectable(adapter, false);
				}
			}

			foreach (Matrox.PowerDesk.Devices.IAttachedDisplay attachedDisplay  in mView.Displays)
			{
				if (!PowerDeskCompatibleDisplay.IsCompatible(attachedDisplay))
				{
					mView.MakeDeviceSelectable(attachedDisplay, false);
				}
			}

			// Selects the first compatible adapter in the order the view lists them. If none is
			// compatible, no SelectDevice call is made.
			if (mView.Adapters.Length > 0)
			{
				foreach(Matrox.PowerDesk.Devices.IAdapter adapter in mView.Adapters)
				{
					if (PowerDeskCompatibleAdapter.IsCompatible(adapter))
					{
						mView.SelectDevice(adapter);
						break;
					}
				}
			}
		}

		private void ClosePanel()
		{
			FormControlPanel panel = (FormControlPanel) Parent;
			panel.ShowPreviousSubPanel();
		}

		// Returns the memory type of an adapter
		string GetMemoryType(Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter adapter)
		{
			// Several SGRAM variants all display as "SGRAM", while DDR_SGRAM and DDR2_SGRAM
			// display as "DDR". Any other value falls through to the localized unknown text.
			switch(adapter.Memory.Type) 
			{
				case Matrox.PowerDesk.Devices.MemoryType.WRAM:
					return "WRAM";
				case Matrox.PowerDesk.Devices.MemoryType.SDRAM:
					return "SDRAM";
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_SDR:
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_DDR2:
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_DDR3:
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_SDR_DDR:				
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_SDR_DDR2:			
				case Matrox.PowerDesk.Devices.MemoryType.SGRAM_SDR_DDR3:				
					return "SGRAM";
				case Matrox.PowerDesk.Devices.MemoryType.DDR_SGRAM :
				case Matrox.PowerDesk.Devices.MemoryType.DDR2_SGRAM:
					return "DDR";                    
				case Matrox.PowerDesk.Devices.MemoryType.FCRAM :
					return "FCRAM";
				case Matrox.PowerDesk.Devices.MemoryType.DDR_FCRAM :
					return "DDR FCRAM";                    
				default :
					return StaticManagers.StringManager.GetString("Generic.Unknown");
			}
		}

		// Returns the memory amount of an adapter
		string GetMemoryAmount(Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter adapter)
		{
			// Divides the byte count by 1048576 (2^20) to get megabytes; for example, 33554432
			// bytes gives 32 in the MB format string.
			return string.Format(StaticManagers.StringManager.GetString("Generic.Format.MB"), (adapter.Memory.Size/1048576));
		}

		// Adds monitor info to a list view
		void AddMonitorInfo(ListView listView, IPowerDeskCompatibleMonitor monitor)
		{
			string[] items = new string[2];
			// A null monitor adds no rows at all, so the caller's surrounding spacer rows still
			// appear.
			if (monitor != null)
			{
				string monitorTitle;
				switch (monitor.Type) 
				{
					case Matrox.PowerDesk.Devices.MonitorType.CRT :
						monitorTitle = StaticManagers.StringManager.GetString("InformationPanel.Title.Monitor");
						break;
					case Matrox.PowerDesk.Devices.MonitorType.LCD :
						monitorTitle = StaticManagers.StringManager.GetString("InformationPanel.Title.FlatPanel");
						break;
					case Matrox.PowerDesk.Devices.MonitorType.TV :
						monitorTitle = StaticManagers.StringManager.GetString("InformationPanel.Title.TV");
						break;
					default :
						monitorTitle = StaticManagers.StringManager.GetString("InformationPanel.Title.UnknownMonitor");
						break;
				}

				listView.Items.Add(new ListViewItem(monitorTitle));

				// A TV gets only its heading row, with no interface or identity rows below it.
				if (monitor.Type != Matrox.PowerDesk.Devices.MonitorType.TV)
				{
					items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.SupportedInterfaces");
					string interfaces = "";

					// Builds a comma-separated list: both flags give "DDC, GTF", GTF alone gives
					// "GTF", and neither gives the localized "none" text.
					if (monitor.DDCCompliant)
					{
						interfaces += "DDC";
					}
					if (monitor.GTFCompliant)
					{
						if(interfaces.Length != 0)
						{
							interfaces += ", ";
						}
						interfaces += "GTF";
					}
					if(interfaces.Length == 0)
					{
						interfaces = StaticManagers.StringManager.GetString("InformationPanel.Value.SupportedInterfaces.None");
					}
					items[1] = interfaces;

					listView.Items.Add(new ListViewItem(items));

					// Manufacturer, model and serial number are shown only for DDC-compliant
					// monitors.
					if (monitor.DDCCompliant)
					{
						items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.Manufacturer");
						items[1] = monitor.Manufacturer;
						listView.Items.Add(new ListViewItem(items));
						items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.Model");
						items[1] = monitor.Model;
						listView.Items.Add(new ListViewItem(items));
						items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.SerialNumber");
						items[1] = monitor.SerialNumber;
						listView.Items.Add(new ListViewItem(items));
					}
				}
			}	
		}

		// Adds output info to a list view
		void AddOutputInfo(ListView listView, Matrox.PowerDesk.Devices.IOutput output)
		{
			string[] items = new string[4];

			listView.Items.Add(new ListViewItem(StaticManagers.StringManager.GetString("InformationPanel.Title.Capabilities")));

			// A frequency of zero means the row is left out. If both frequencies are zero, only
			// the Capabilities heading remains.
			if (output.RamDac.MaxAnalogFrequency != 0)
			{
				items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.MaximumAnalogFrequency");
				items[1] = output.RamDac.MaxAnalogFrequency.ToString() + " MHz";
				listView.Items.Add(new ListViewItem(items));
			}
			if (output.RamDac.MaxDigitalFrequency != 0)
			{
				items[0] = StaticManagers.StringManager.GetString("InformationPanel.Item.MaximumDigitalFrequency");
				items[1] = output.RamDac.MaxDigitalFrequency.ToString() + " MHz";
				listView.Items.Add(new ListViewItem(items));
			}
		}

		// Called when the user selects an adapter
		private void DeviceViewManager_AdapterClicked(object sender, DeviceViewManager.AdapterClickEventArgs e)
		{
			// The list is cleared before the compatibility check, so clicking an incompatible
			// adapter leaves the list empty.
			ListViewInformation.Items.Clear();

			if(!Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapter.IsCompatible(e.Adapter))
				return;

			// Wraps the plain adapter so memory, BIOS and package details can be read from it.
			Matrox.PowerDesk.Devices.IPowerDeskCompatibleAdapter adapter = Matrox.PowerDesk.Devices.PowerDeskCompatibleAdapter.FromAdapter(e.Adapter);
			string[] items = new string[2];
			string title;

			title = StaticManagers.StringManager.GetString("InformationPanel.Title.DisplayAdapter");
			ListViewInformation.Items.Add(new ListViewItem(title));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.AdapterType");
			items[0] = title;
			items[1] = adapter.Description;
			ListViewInformation.Items.Add(new ListViewItem(items));

			// The serial-number row is skipped when the value is null or empty.
			if (adapter.SerialNumber != null && adapter.SerialNumber.Length > 0)
			{
				title = StaticManagers.StringManager.GetString("InformationPanel.Item.SerialNumber");
				items[0] = title;
				items[1] = adapter.SerialNumber;
				ListViewInformation.Items.Add(new ListViewItem(items));
			}
			
			// Single-cell rows with empty text act as blank separators between groups of rows.
			ListViewInformation.Items.Add(new ListViewItem(""));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.Memory");
			ListViewInformation.Items.Add(new ListViewItem(title));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.Memory.Type");
			items[0] = title;
			items[1] = GetMemoryType(adapter);
			ListViewInformation.Items.Add(new ListViewItem(items));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.Memory.Amount");
			items[0] = title;
			items[1] = GetMemoryAmount(adapter);
			ListViewInformation.Items.Add(new ListViewItem(items));

			ListViewInformation.Items.Add(new ListViewItem(""));

			// Adding Package version
			title = StaticManagers.StringManager.GetString("InformationPanel.Item.PackageVersion");
			items[0] = title;
			items[1] = adapter.PackageVersion;
			ListViewInformation.Items.Add(new ListViewItem(items));

			// Adding Bios version
			title = StaticManagers.StringManager.GetString("InformationPanel.Item.BIOSVersion");
			items[0] = title;
			items[1] = adapter.Bios.Version;
			ListViewInformation.Items.Add(new ListViewItem(items));

			// Setting a ListView column width to -2 auto-sizes it. As the last column, it
			// stretches to fill the remaining width of the list, so long values stay visible after
			// a refill.
			ListViewInformation.Columns[1].Width = -2;
		}

		// Called when the user select an attached display
		private void DeviceViewManager_AttachedOutputClicked(object sender, DeviceViewManager.AttachedOutputClickEventArgs e)
		{
			ListViewInformation.Items.Clear();

			string[] items = new string[2];
			string title;

			title = StaticManagers.StringManager.GetString("InformationPanel.Title.Desktop");
			ListViewInformation.Items.Add(new ListViewItem(title));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.DesktopPosition");
			// The position and size come from the attached output's Area rectangle. For example, a
			// display to the right of a 1280-wide one shows "(1280, 0)" and "1024 x 768".
			Rectangle desktopRectangle = e.AttachedOutput.Area;
			items[0] = title;
			items[1] = "(" + desktopRectangle.Location.X.ToString() + ", " + desktopRectangle.Location.Y.ToString() + ")";
			ListViewInformation.Items.Add(new ListViewItem(items));

			title = StaticManagers.StringManager.GetString("InformationPanel.Item.Dimension");
			items[0] = title;
			items[1] = desktopRectangle.Size.Width + " x " + desktopRectangle.Size.Height;
			ListViewInformation.Items.Add(new ListViewItem(items));
			ListViewInformation.Items.Add(new ListViewItem(""));
			
			// Same monitor and capability rows as an output click, but preceded by a desktop
			// section.
			AddMonitorInfo(ListViewInformation, e.AttachedOutput.PowerDeskCompatibleMonitor);

			ListViewInformation.Items.Add(new ListViewItem(""));
			
			AddOutputInfo(ListViewInformation, e.AttachedOutput);

			ListViewInformation.Columns[1].Width = -2;	
		}

		// Called when the user select an output
		private void DeviceViewManager_OutputClicked(object sender, DeviceViewManager.OutputClickEventArgs e)
		{
			// A plain output shows no desktop section; only monitor and capability rows appear.
			ListViewInformation.Items.Clear();

			AddMonitorInfo(ListViewInformation, e.Output.PowerDeskCompatibleMonitor);
			
			ListViewInformation.Items.Add(new ListViewItem(""));
			
			AddOutputInfo(ListViewInformation, e.Output);

			ListViewInformation.Columns[1].Width = -2;
		}

		private void ListViewInformation_Resize(object sender, System.EventArgs e)
		{
			// Stores the list view's latest bounds whenever they change.
			if (!mOldListViewArea.Equals(ListViewInformation.Bounds))
			{
				mOldListViewArea = ListViewInformation.Bounds;
			}
		}

		// Button event handler
		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			ClosePanel();
		}

		// Called when the panel is resized
		private void PanelInformation_Resize(object sender, System.EventArgs e)
		{
			// BeginUpdate and EndUpdate keep the list from repainting while the value column is
			// re-fitted to the new width.
			ListViewInformation.BeginUpdate();
			ListViewInformation.Columns[1].Width = -2;
			ListViewInformation.EndUpdate();
		}

		// Member variables
		DeviceViewManager mView = null;
		Rectangle mOldListViewArea;
		/// <summary>
		/// Set in the Load handler from the parent FormControlPanel.
		/// </summary>
		ControlDescriptionManager mDescManager;
		Image mDefaultImage;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private SolleNix.RenderPanel PanelDeviceView;
		private System.Windows.Forms.ListView ListViewInformation;
		private System.Windows.Forms.Label LabelTitle;
		private SolleNix.ImageLink ImageLinkBack;
		private System.ComponentModel.Container components = null;
	}
}
