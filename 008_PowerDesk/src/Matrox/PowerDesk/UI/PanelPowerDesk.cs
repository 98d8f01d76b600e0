/*
 * A sub-panel of the control panel with two check boxes tied to live state and five image links
 * that run actions. On Load it takes the description manager from its parent FormControlPanel and
 * registers a localized description for each control. Every time it becomes visible,
 * UpdateAllControls reloads the QuickDesk box from the IQuickDeskIcon plugins and the panic box
 * from the "Matrox.QuickBar.Show" user setting. The links open the hotkey dialog, open the display
 * settings, take a screen capture, or return to the previous sub-panel. Load and ClosePanel cast
 * Parent to FormControlPanel, so the panel must be a direct child of that form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SolleNix;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;
using Matrox.PowerDesk.QuickDesk;
using Matrox.PowerDesk.Settings;
using Matrox.ResourceManagement;


namespace Matrox.PowerDesk.UI
{
	internal class PanelPowerDesk : PanelWatermark, ControlSubPanel
	{
		#region Members

		private CheckBox CheckBoxQuickDesk;
		private ImageLink ImageLinkBack;
		private ImageLink ImageLinkHotKeys;
		private ImageLink ImageLinkDisplayProperties;
		private ImageLink ImageLinkSnapToFile;
		private ImageLink ImageLinkSnapToClipBoard;
		private CheckBox CheckBoxPanicButton;

		private ControlDescriptionManager mDescManager = null;
		private Image mDefaultImage = null;
		/// <summary>
		/// Set to true only while UpdateAllControls runs, so that CheckBoxQuickDesk_CheckedChanged
		/// skips Checked changes made by code and does not push them back to every icon.
		/// </summary>
		private bool mInternalUpdate = false;

		#endregion

		#region Constructor

		public PanelPowerDesk()
		{
			InitializeComponent();

			// Read once from an embedded resource and returned by ControlSubPanel.DefaultImage
			// each time it is asked for.
			mDefaultImage = SolvitraResourceReader.ReadImage(Assembly.GetExecutingAssembly(), "PDesk Settings.png");
		}

		#endregion

		#region Vistual Studio Generated Code

		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelPowerDesk));
			this.CheckBoxQuickDesk = new System.Windows.Forms.CheckBox();
			this.ImageLinkBack = new SolleNix.ImageLink();
			this.ImageLinkHotKeys = new SolleNix.ImageLink();
			this.ImageLinkDisplayProperties = new SolleNix.ImageLink();
			this.ImageLinkSnapToFile = new SolleNix.ImageLink();
			this.ImageLinkSnapToClipBoard = new SolleNix.ImageLink();
			this.CheckBoxPanicButton = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// CheckBoxQuickDesk
			// 
			resources.ApplyResources(this.CheckBoxQuickDesk, "CheckBoxQuickDesk");
			this.CheckBoxQuickDesk.Name = "CheckBoxQuickDesk";
			this.CheckBoxQuickDesk.CheckedChanged += new System.EventHandler(this.CheckBoxQuickDesk_CheckedChanged);
			// 
			// ImageLinkBack
			// 
			resources.ApplyResources(this.ImageLinkBack, "ImageLinkBack");
			this.ImageLinkBack.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkBack.ForeColor = System.Drawing.Color.White;
			this.ImageLinkBack.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.HoveringImage")));
			this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkBack.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkBack.Image")));
			this.ImageLinkBack.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkBack.Name = "ImageLinkBack";
			this.ImageLinkBack.TabStop = true;
			this.ImageLinkBack.Click += new System.EventHandler(this.ImageLinkBack_Click);
			// 
			// ImageLinkHotKeys
			// 
			resources.ApplyResources(this.ImageLinkHotKeys, "ImageLinkHotKeys");
			this.ImageLinkHotKeys.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkHotKeys.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkHotKeys.ForeColor = System.Drawing.Color.White;
			this.ImageLinkHotKeys.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkHotKeys.HoveringImage")));
			this.ImageLinkHotKeys.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkHotKeys.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkHotKeys.Image")));
			this.ImageLinkHotKeys.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkHotKeys.Name = "ImageLinkHotKeys";
			this.ImageLinkHotKeys.TabStop = true;
			this.ImageLinkHotKeys.Click += new System.EventHandler(this.ImageLinkHotKeys_Click);
			// 
			// ImageLinkDisplayProperties
			// 
			resources.ApplyResources(this.ImageLinkDisplayProperties, "ImageLinkDisplayProperties");
			this.ImageLinkDisplayProperties.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisplayProperties.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkDisplayProperties.ForeColor = System.Drawing.Color.White;
			this.ImageLinkDisplayProperties.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisplayProperties.HoveringImage")));
			this.ImageLinkDisplayProperties.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
			this.ImageLinkDisplayProperties.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkDisplayProperties.Image")));
			this.ImageLinkDisplayProperties.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkDisplayProperties.Name = "ImageLinkDisplayProperties";
			this.ImageLinkDisplayProperties.TabStop = true;
			this.ImageLinkDisplayProperties.Click += new System.EventHandler(this.ImageLinkDisplayProperties_Click);
			// 
			// ImageLinkSnapToFile
			// 
			resources.ApplyResources(this.ImageLinkSnapToFile, "ImageLinkSnapToFile");
			this.ImageLinkSnapToFile.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToFile.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkSnapToFile.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSnapToFile.HoveringImage")));
			this.ImageLinkSnapToFile.HoverLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToFile.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkSnapToFile.Image")));
			this.ImageLinkSnapToFile.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToFile.Name = "ImageLinkSnapToFile";
			this.ImageLinkSnapToFile.TabStop = true;
			this.ImageLinkSnapToFile.Click += new System.EventHandler(this.ImageLinkSnapToFile_Click);
			// 
			// ImageLinkSnapToClipBoard
			// 
			resources.ApplyResources(this.ImageLinkSnapToClipBoard, "ImageLinkSnapToClipBoard");
			this.ImageLinkSnapToClipBoard.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToClipBoard.BackColor = System.Drawing.Color.Transparent;
			this.ImageLinkSnapToClipBoard.HoveringImage = ((System.Drawing.Image)(resources.GetObject("ImageLinkSnapToClipBoard.HoveringImage")));
			this.ImageLinkSnapToClipBoard.HoverLinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToClipBoard.Image = ((System.Drawing.Image)(resources.GetObject("ImageLinkSnapToClipBoard.Image")));
			this.ImageLinkSnapToClipBoard.LinkColor = System.Drawing.SystemColors.ControlText;
			this.ImageLinkSnapToClipBoard.Name = "ImageLinkSnapToClipBoard";
			this.ImageLinkSnapToClipBoard.TabStop = true;
			this.ImageLinkSnapToClipBoard.Click += new System.EventHandler(this.ImageLinkSnapToClipBoard_Click);
			// 
			// CheckBoxPanicButton
			// 
			resources.ApplyResources(this.CheckBoxPanicButton, "CheckBoxPanicButton");
			this.CheckBoxPanicButton.Name = "CheckBoxPanicButton";
			this.CheckBoxPanicButton.CheckedChanged += new System.EventHandler(this.CheckBoxPanicButton_CheckedChanged);
			// 
			// PanelPowerDesk
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
			this.Controls.Add(this.CheckBoxPanicButton);
			this.Controls.Add(this.ImageLinkSnapToClipBoard);
			this.Controls.Add(this.ImageLinkSnapToFile);
			this.Controls.Add(this.ImageLinkDisplayProperties);
			this.Controls.Add(this.ImageLinkHotKeys);
			this.Controls.Add(this.ImageLinkBack);
			this.Controls.Add(this.CheckBoxQuickDesk);
			this.Name = "PanelPowerDesk";
			this.Watermark = ((System.Drawing.Image)(resources.GetObject("$this.Watermark")));
			this.Load += new System.EventHandler(this.PanelPowerDesk_Load);
			this.VisibleChanged += new System.EventHandler(this.PanelPowerDesk_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region ControlSubPanel Members

		string ControlSubPanel.TitleText
		{
			get
			{
				// The localized string is looked up again on every get; nothing is cached.
				return StaticManagers.StringManager.GetString("PanelTitle.MatroxTools");
			}
		}

		Image ControlSubPanel.DefaultImage
		{
			get
			{
				return mDefaultImage;
			}
		}

		string ControlSubPanel.DefaultText
		{
			get
			{
				return StaticManagers.StringManager.GetString("PanelMatroxTools.Description.Default");
			}
		}

		#endregion

		#region Events

		private void PanelPowerDesk_Load(object sender, System.EventArgs e)
		{
			// Load needs the panel to be parented already; any parent that is not a
			// FormControlPanel makes this cast throw InvalidCastException.
			FormControlPanel controlPanel = (FormControlPanel)this.Parent;
			mDescManager = controlPanel.ControlDescriptionManager;

			//load the string once and for all
			string quickDesk = StaticManagers.StringManager.GetString("PowerDeskPanel.Description.QuickDesk");
			string panic = StaticManagers.StringManager.GetString("PowerDeskPanel.Description.Panic");
			string back = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");
			string hotkeys = StaticManagers.StringManager.GetString("ControlPanel.Description.Hotkeys");
			string displayProperties = StaticManagers.StringManager.GetString("ControlPanel.Description.DisplayProperties");
			string snapToFile = StaticManagers.StringManager.GetString("PowerDeskPanel.Description.SnapToFile");
			string snapToClipBoard = StaticManagers.StringManager.GetString("PowerDeskPanel.Description.SnapToClipBoard");

			//add the string is the dictionnary
			mDescManager.AddControl(CheckBoxQuickDesk, quickDesk);
			mDescManager.AddControl(CheckBoxPanicButton, panic);
			mDescManager.AddControl(ImageLinkBack, back);
			mDescManager.AddControl(ImageLinkHotKeys, hotkeys);
			mDescManager.AddControl(ImageLinkDisplayProperties, displayProperties);
			mDescManager.AddControl(ImageLinkSnapToFile, snapToFile);
			mDescManager.AddControl(ImageLinkSnapToClipBoard, snapToClipBoard);
		}

		private void PanelPowerDesk_VisibleChanged(object sender, System.EventArgs e)
		{
			//do the update when the panel became visible
			if (Visible)
				UpdateAllControls();
		}

		#endregion

		#region Private Methods

		private void UpdateAllControls()
		{
			mInternalUpdate = true;

			Type[] tcIcon = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IQuickDeskIcon));
			object[] icons = Matrox.PowerDesk.Plugins.PluginInstances.GetPlugins(tcIcon);

			// With several icon plugins, the box ends up showing only the last icon's Visible;
			// with none, it keeps its previous state.
			foreach (IQuickDeskIcon icon in icons)
			{
				CheckBoxQuickDesk.Checked = icon.Visible;
			}

			// Falls back to true when the setting is absent; the cast expects the stored value to
			// be a bool.
			CheckBoxPanicButton.Checked = (bool)UserSettings.GetSettingsEditor().GetSetting("Matrox.QuickBar.Show", true);

			mInternalUpdate = false;
		}

		private void ClosePanel()
		{
			FormControlPanel controlPanel = (FormControlPanel)this.Parent;
			controlPanel.ShowPreviousSubPanel();			
		}

		#endregion

		#region Events

		/// <summary>
		/// Turning the box on or off shows or hides every IQuickDeskIcon plugin instance at once.
		/// </summary>
		private void CheckBoxQuickDesk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (mInternalUpdate)
				return;

			Type[] tcQuickdesk = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IQuickDeskIcon));
			object[] icons = Matrox.PowerDesk.Plugins.PluginInstances.GetPlugins(tcQuickdesk);

			foreach (IQuickDeskIcon icon in icons)
			{
				icon.Visible = CheckBoxQuickDesk.Checked;
			}
		}

		private void ImageLinkHotKeys_Click(object sender, System.EventArgs e)
		{
			Type[] tcHotkeys = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysManager));
			object[] hotkeys = Matrox.PowerDesk.Plugins.PluginInstances.GetPlugins(tcHotkeys);

			Type[] tcHotkeysAssigner = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IHotkeysAssigner));
			object[] hotkeysAssigner = Matrox.PowerDesk.Plugins.PluginInstances.GetPlugins(tcHotkeysAssigner);

			// Only the first instance of each plugin type is used; if either lookup returns an
			// empty array, this indexing throws.
			FormHotkeys frmHotkeys = new FormHotkeys((IHotkeysManager)hotkeys[0], (IHotkeysAssigner)hotkeysAssigner[0]);
			frmHotkeys.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after the modal loop returns.
			frmHotkeys.Dispose();
		}

		private void ImageLinkDisplayProperties_Click(object sender, System.EventArgs e)
		{
			// Opens the display control panel applet in a separate rundll32 process and returns
			// without waiting for it.
			System.Diagnostics.Process.Start("rundll32.exe", "shell32.dll,Control_RunDLL desk.cpl,,3");
		}

		private void ImageLinkSnapToFile_Click(object sender, System.EventArgs e)
		{
			ScreenCapture.SaveToFile();
		}

		private void ImageLinkSnapToClipBoard_Click(object sender, System.EventArgs e)
		{
			ScreenCapture.SaveToClipBoard();
		}

		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			ClosePanel();
		}

		private void CheckBoxPanicButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the setting on every change, including the change UpdateAllControls makes,
			// because this handler does not check mInternalUpdate.
			UserSettings.GetSettingsEditor().SetSetting("Matrox.QuickBar.Show", CheckBoxPanicButton.Checked);
		}

		#endregion
	}
}
