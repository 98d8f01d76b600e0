/*
 * Builds a sub-panel of the control panel window with three task links that open web pages, plus a
 * back link. On load it takes the description manager from its parent window, attaches a localized
 * description to each link, and reads the three link targets from the HKLM registry. The lookup
 * tries the full UI culture name first, then the two-letter language, then the base key. Each time
 * the panel becomes visible, each task link is shown only if DocumentType reports its target as
 * registered. The registration link opens its page, waits on a modal dialog, then marks every
 * compatible adapter as registered.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using System.Reflection;
using SolleNix;
using Matrox.ResourceManagement;
using Matrox.PowerDesk.Devices;

namespace Matrox.PowerDesk.UI
{
	internal class PanelMatroxAndYou : SolleNix.PanelWatermark, ControlSubPanel
	{
		private System.Windows.Forms.Label LabelTitle;
		private ImageLink ImageLinkBack; 
		private ImageLink ImageLinkGoToWebSite;
		private ImageLink ImageLinkGetLatestDriver;
		private ImageLink ImageLinkRegister;
		private System.Windows.Forms.Panel PanelTasks;

		// Assigned in PanelMatroxAndYou_Load
		private ControlDescriptionManager mDescManager = null; 

		// Set in GetImageLinksPaths.
		private string mDriverUpdate = null;
		private string mMatroxWebSite = null;
		private string mRegistration = null;

		/// <summary>
		/// Loaded once in the constructor from an embedded resource and handed out unchanged by
		/// ControlSubPanel.DefaultImage.
		/// </summary>
		private System.Drawing.Image mDefaultImage = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public PanelMatroxAndYou()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mDefaultImage = SolvitraResourceReader.ReadImage( Assembly.GetExecutingAssembly(), "Registration.png" );
		}
		#region Implement ControlSubPanel abstract methods
		string ControlSubPanel.TitleText 
		{
		    get
			{
				return StaticManagers.StringManager.GetString("PanelTitle.MyMatrox");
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
				return StaticManagers.StringManager.GetString("MyMatroxPanel.Description.Default");
			}
		}

		#endregion // ControlSubPanel members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelMatroxAndYou));
            this.LabelTitle = new System.Windows.Forms.Label();
            this.ImageLinkBack = new SolleNix.ImageLink();
            this.ImageLinkGoToWebSite = new SolleNix.ImageLink();
            this.ImageLinkGetLatestDriver = new SolleNix.ImageLink();
            this.ImageLinkRegister = new SolleNix.ImageLink();
            this.PanelTasks = new System.Windows.Forms.Panel();
            this.PanelTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            resources.ApplyResources(this.LabelTitle, "LabelTitle");
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Name = "LabelTitle";
            // 
            // ImageLinkBack
            // 
            this.ImageLinkBack.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkBack, "ImageLinkBack");
            this.ImageLinkBack.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkBack.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkBack.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.HoveringImage")));
            this.ImageLinkBack.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkBack.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkBack.Image")));
            this.ImageLinkBack.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkBack.Name = "ImageLinkBack";
            this.ImageLinkBack.TabStop = true;
            this.ImageLinkBack.Click += new System.EventHandler(this.ImageLinkBack_Click);
            // 
            // ImageLinkGoToWebSite
            // 
            this.ImageLinkGoToWebSite.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkGoToWebSite, "ImageLinkGoToWebSite");
            this.ImageLinkGoToWebSite.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkGoToWebSite.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGoToWebSite.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkGoToWebSite.HoveringImage")));
            this.ImageLinkGoToWebSite.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkGoToWebSite.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkGoToWebSite.Image")));
            this.ImageLinkGoToWebSite.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGoToWebSite.Name = "ImageLinkGoToWebSite";
            this.ImageLinkGoToWebSite.TabStop = true;
            this.ImageLinkGoToWebSite.Click += new System.EventHandler(this.ImageLinkGoToWebSite_Click);
            // 
            // ImageLinkGetLatestDriver
            // 
            this.ImageLinkGetLatestDriver.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkGetLatestDriver, "ImageLinkGetLatestDriver");
            this.ImageLinkGetLatestDriver.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkGetLatestDriver.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGetLatestDriver.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkGetLatestDriver.HoveringImage")));
            this.ImageLinkGetLatestDriver.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkGetLatestDriver.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkGetLatestDriver.Image")));
            this.ImageLinkGetLatestDriver.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkGetLatestDriver.Name = "ImageLinkGetLatestDriver";
            this.ImageLinkGetLatestDriver.TabStop = true;
            this.ImageLinkGetLatestDriver.Click += new System.EventHandler(this.ImageLinkGetLatestDriver_Click);
            // 
            // ImageLinkRegister
            // 
            this.ImageLinkRegister.ActiveLinkColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ImageLinkRegister, "ImageLinkRegister");
            this.ImageLinkRegister.BackColor = System.Drawing.Color.Transparent;
            this.ImageLinkRegister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkRegister.HoveringImage = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkRegister.HoveringImage")));
            this.ImageLinkRegister.HoverLinkColor = System.Drawing.SystemColors.HotTrack;
            this.ImageLinkRegister.Image = ((System.Drawing.Bitmap)(resources.GetObject("ImageLinkRegister.Image")));
            this.ImageLinkRegister.LinkColor = System.Drawing.SystemColors.ControlText;
            this.ImageLinkRegister.Name = "ImageLinkRegister";
            this.ImageLinkRegister.TabStop = true;
            this.ImageLinkRegister.Click += new System.EventHandler(this.ImageLinkRegister_Click);
            // 
            // PanelTasks
            // 
            resources.ApplyResources(this.PanelTasks, "PanelTasks");
            this.PanelTasks.BackColor = System.Drawing.Color.Transparent;
            this.PanelTasks.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.ImageLinkGoToWebSite,
                                                                                      this.ImageLinkGetLatestDriver,
                                                                                      this.ImageLinkRegister});
            this.PanelTasks.Name = "PanelTasks";
            this.PanelTasks.TabStop = true;
            // 
            // PanelMatroxAndYou
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(160)), ((System.Byte)(184)), ((System.Byte)(248)));
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.PanelTasks,
                                                                          this.ImageLinkBack,
                                                                          this.LabelTitle});
            this.Name = "PanelMatroxAndYou";
            this.Watermark = ((System.Drawing.Bitmap)(resources.GetObject("$this.Watermark")));
            this.Load += new System.EventHandler(this.PanelMatroxAndYou_Load);
            this.VisibleChanged += new System.EventHandler(this.PanelMatroxAndYou_VisibleChanged);
            this.PanelTasks.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion // Non-user code

		private void PanelMatroxAndYou_Load(object sender, System.EventArgs e)
		{
			// The cast assumes the panel sits directly inside a FormControlPanel; any other parent
			// makes this line throw InvalidCastException.
			FormControlPanel panel = (FormControlPanel)this.Parent;
			mDescManager = panel.ControlDescriptionManager;

			string stringGoToWebSite = StaticManagers.StringManager.GetString("MatroxAndYouPanel.Description.GoToWebSite");
			string stringGetLatestDriver = StaticManagers.StringManager.GetString("MatroxAndYouPanel.Description.GetLatestDriver");
			string stringRegister = StaticManagers.StringManager.GetString("MatroxAndYouPanel.Description.Register");
			string stringBack = StaticManagers.StringManager.GetString("ControlPanel.Description.Back");

			// Pairs each link with its localized description in the parent's description manager.
			mDescManager.AddControl(this.ImageLinkGoToWebSite, stringGoToWebSite);
			mDescManager.AddControl(this.ImageLinkGetLatestDriver, stringGetLatestDriver);
			mDescManager.AddControl(this.ImageLinkRegister, stringRegister);
			mDescManager.AddControl(this.ImageLinkBack, stringBack);

			// Paths are fetched only here, on Load; InitAllControls and the click handlers read
			// the cached fields.
			this.GetImageLinksPaths();
		}

		private void PanelMatroxAndYou_VisibleChanged(object sender, System.EventArgs e) 
		{
			// Link visibility is refreshed only when the panel is shown, not when it is hidden.
			if (this.Visible) 
			{
				this.InitAllControls();
			}
		}

		private void InitAllControls()
		{
			// Each task link is hidden unless DocumentType.IsTypeRegistered accepts the target
			// path read from the registry for it.
			ImageLinkGetLatestDriver.Visible = DocumentType.IsTypeRegistered(mDriverUpdate);
			ImageLinkGoToWebSite.Visible = DocumentType.IsTypeRegistered(mMatroxWebSite);
			ImageLinkRegister.Visible = DocumentType.IsTypeRegistered(mRegistration);
		}

		private void LaunchWebPage(string url)
		{
            // An error box appears only when DocumentType.Open returns false.
            if( !DocumentType.Open(url) )
            {
                string message = StaticManagers.StringManager.GetString("Message.Text.NoBrowserFound");
                string caption = StaticManagers.StringManager.GetString("Message.Caption.Generic");
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
		}

		private void RegisterAllAdapters()
		{
			// Only adapters whose settings are not yet flagged as registered are changed and
			// applied, so already-registered adapters are not applied again.
			foreach( IPowerDeskCompatibleAdapter dev in PowerDeskCompatibleAdapter.All )
			{
				IPowerDeskCompatibleAdapterSettings settings = PowerDeskCompatibleAdapterSettings.FromAdapter(dev);
				if( !settings.Registration )
				{
					settings.Registration = true;
					Applier.Apply( settings );
				}
			}
		}

		private string[] GetLocalizedRegistryPaths()
		{
			string [] res = null;
			
			// Order matters because GetPath stops at the first key holding the value, so the most
			// specific culture wins. For UI culture fr-CA the keys tried are ...\Paths\fr-CA\,
			// then ...\Paths\fr\, then ...\Paths\.
			res = new string[3];
			res[0] = @"Software\Matrox\PowerDesk\Version8\CurrentSettings\Paths\" + CultureInfo.CurrentUICulture.Name + @"\";
			res[1] = @"Software\Matrox\PowerDesk\Version8\CurrentSettings\Paths\" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + @"\";
			res[2] = @"Software\Matrox\PowerDesk\Version8\CurrentSettings\Paths\";

			return res;
		}

		private string GetPath(string valueName, string [] registryPaths)
		{
			if (registryPaths != null && registryPaths.Length>0)
			{
				foreach (string name in registryPaths)
				{
					// A missing key yields null, and the loop moves on to the next, less specific
					// path.
					RegistryKey rKeyPaths = Registry.LocalMachine.OpenSubKey(name);
					if (rKeyPaths != null)
					{
						// The cast assumes the value is stored as a string. Close runs before the
						// return, so the handle is released whether or not the value exists.
						string temp = (string) rKeyPaths.GetValue(valueName);
						rKeyPaths.Close();
						if (temp != null) 
							return temp;
					}
				}
			}
			// Reached when the array is null or empty or no key holds the value, so callers get an
			// empty string rather than null.
			return "";
		}

		private void GetImageLinksPaths()
		{
			string [] localRegistryPaths = this.GetLocalizedRegistryPaths();

			// Each of the three value names goes through the same culture fallback on its own, so
			// each link can resolve to a different level.
			mDriverUpdate			= this.GetPath( "DriverDownload", localRegistryPaths);
			mMatroxWebSite			= this.GetPath( "MatroxWebSite", localRegistryPaths);
			mRegistration			= this.GetPath( "Registration", localRegistryPaths);
		}

		private void ClosePanel()
		{
			// Uses the same parent-cast assumption and returns to whichever sub-panel was shown
			// before this one.
			FormControlPanel panel = (FormControlPanel)this.Parent;
			panel.ShowPreviousSubPanel();
		}

		#region Event handling
		private void ImageLinkRegister_Click(object sender, System.EventArgs e)
		{
			// We are not allowed to store any kind of information, so we let 
			// the browser display the online registration .. then we popup
			// a messagebox when we receive the focus back from the browser 
			// and ask the user if he effectively registered .. then if he
			// says he did, we automatically register his adapter
			this.LaunchWebPage(mRegistration);

			// ShowDialog blocks until the dialog closes. RegisterAllAdapters then runs next, and
			// the dialog's result is not checked.
			FormOnlineRegistration registerForm = new FormOnlineRegistration();
			registerForm.ShowDialog(); // SHOW MODAL => WAIT UNTIL DONE
			// When the user gets back, he might have registered his card .. so
			// we must register all his adapters.
			this.RegisterAllAdapters();
		}

		private void ImageLinkGetLatestDriver_Click(object sender, System.EventArgs e)
		{
			// An empty or unreadable path goes straight to DocumentType.Open, and a false result
			// shows the error box.
			this.LaunchWebPage(mDriverUpdate);		
		}

		private void ImageLinkGoToWebSite_Click(object sender, System.EventArgs e)
		{
			this.LaunchWebPage(mMatroxWebSite);
		}

		private void ImageLinkBack_Click(object sender, System.EventArgs e)
		{
			this.ClosePanel();	
		}
		#endregion // Event handling
	}
}
