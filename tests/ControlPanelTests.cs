/*
 * Exercises the control panel form, the tray menu and the panel command-line entry. The abstract
 * tray item and its three subclasses are plug-ins that the tray test loads from this assembly
 * through reflection. xUnit builds a new ControlPanelTests for each test, so each test registers
 * the program's channel in the constructor and unregisters it in Dispose.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.QuickDesk;
using Matrox.PowerDesk.UI;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	// Tray plug-ins of two families, found in this assembly; each is its own single item.
	public abstract class TrayTestItem : MarshalByRefObject, IQuickDeskPlugIn, IQuickDeskItem
	{
		/// <summary>
		/// Static, so a test can read which item ran after clicking a menu entry without holding
		/// that item. It is shared by every test and never reset.
		/// </summary>
		public static string Activated;
		/// <summary>
		/// Each plug-in offers itself as its only item, so each class yields exactly one menu
		/// entry.
		/// </summary>
		public IQuickDeskItem[] Items { get { return new IQuickDeskItem[] { this }; } }
		public string Caption { get { return ""; } }
		public string Name { get { return GetType().Name; } }
		public string Description { get { return ""; } }
		public bool Enabled { get { return true; } }
		public bool Checked { get { return false; } set { } }
		public System.Drawing.Icon Icon { get { return null; } }
		public IQuickDeskItem[] SubItems { get { return new IQuickDeskItem[0]; } }
		/// <summary>
		/// Name is the runtime class name, so Activated holds strings such as "TrayThird".
		/// </summary>
		public void Activate() { Activated = Name; }
	}
	/// <summary>
	/// The classes are listed out of menu order. The expected menu puts the two Panel items first,
	/// by Order 1 then 2, then a separator, then Tools. The menu texts are expected to equal these
	/// class names, even though Caption is empty.
	/// </summary>
	[Family("Tools"), Order(3f)] public class TrayThird : TrayTestItem { }
	[Family("Panel"), Order(1f)] public class TrayFirst : TrayTestItem { }
	[Family("Panel"), Order(2f)] public class TraySecond : TrayTestItem { }

	public class ControlPanelTests : IDisposable
	{
		private IChannel mChannel;

		// Plug-in instances are handed out over the channel the program's start registers.
		public ControlPanelTests()
		{
			mChannel = PluginsTests.RegisterProgramChannel();
		}

		public void Dispose()
		{
			// ChannelServices throws when a channel is registered twice under one name, so without
			// this the next test's constructor would fail.
			ChannelServices.UnregisterChannel(mChannel);
		}

		[Fact]
		public void HomeTileOpensOnePanelPerTypeAndBackReturnsHome()
		{
			using (FormControlPanel form = new FormControlPanel())
			{
				form.Show();
				Control home = form.Controls["HomePanel"];
				SolleNix.ImageLink helpTile = (SolleNix.ImageLink)home.Controls["HelpTile"];
				// Type.GetType by full name returns null if no such type exists, and the
				// assertions below would then fail.
				Type helpType = typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI.PanelHelp");

				helpTile.PerformClick();
				Control help = form.FindSubPanel(helpType);
				Assert.True(help.Visible);
				Assert.False(home.Visible);

				// Going back must hide the help panel and show the home panel again.
				form.ShowPreviousSubPanel();
				Assert.True(home.Visible);
				Assert.False(help.Visible);

				// After a second click, only the form's direct children of the help type are
				// counted. A count of 1 shows the earlier panel was shown again rather than a
				// second one being added.
				helpTile.PerformClick();
				int count = 0;
				foreach (Control control in form.Controls)
					count += control.GetType() == helpType ? 1 : 0;
				Assert.Equal(1, count);
				Assert.True(help.Visible);
				form.Close();
			}
		}

		[Fact]
		public void TrayMenuIsOrderedWithSeparatorsBetweenFamilies()
		{
			QuickDeskPlugin tray = new QuickDeskPlugin();
			// AddPlugins is non-public, so it is invoked through reflection with only this test
			// assembly as its source.
			typeof(QuickDeskPlugin).GetMethod("AddPlugins", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tray, new object[] { new Assembly[] { typeof(TrayTestItem).Assembly } });
			Menu menu = (Menu)typeof(QuickDeskPlugin).GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tray);

			string[] texts = new string[menu.MenuItems.Count];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = menu.MenuItems[i].Text;
			Assert.Equal(new string[] { "TrayFirst", "TraySecond", "-", "TrayThird" }, texts);

			// Index 3 is TrayThird: two Panel items, then the separator at index 2.
			menu.MenuItems[3].PerformClick();
			Assert.Equal("TrayThird", TrayTestItem.Activated);
		}

		[Fact]
		public void PanelArgumentOpensOneControlPanel()
		{
			SingletonThread.Initialize();
			ICommandLine entry = new PanelEntryPoint();
			// Two spellings of the panel argument are passed, yet exactly one FormControlPanel
			// must be among the open forms.
			entry.ParseCommandLine(new string[] { "/Panel", "-panel" });

			ArrayList panels = new ArrayList();
			foreach (Form form in Application.OpenForms)
				if (form is FormControlPanel)
					panels.Add(form);
			Assert.Single(panels);
			((Form)panels[0]).Close();
		}
	}
}
