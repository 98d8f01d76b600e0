using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Hooks;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.UI;
using Microsoft.Win32;
using Xunit;
using static Matrox.PowerDesk.Tests.PluginsTests;

namespace Matrox.PowerDesk.Tests
{
	// The multi-display and desktop-management pages in a control-panel window, and the identify
	// window the start's launcher shows, used as a user would: each window they open is answered from
	// a timer on the message loop that shows it.
	public class MultiDisplayTests : IDisposable
	{
		private const string FeaturesKey = "Software\\Matrox\\PowerDesk\\Version8\\WindowFeatures\\FeatureData";
		private static readonly string[] MergeKeys = { "DesktopMode.Merge2TV", "DesktopMode.Merge3TV", "DesktopMode.Merge2Monitor", "DesktopMode.Merge3Monitor" };

		private IChannel mChannel;
		private DesktopMode mStartMode;

		// Plug-in instances are handed out over the channel the program's start registers.
		public MultiDisplayTests()
		{
			mChannel = RegisterProgramChannel();
			mStartMode = Settings().DesktopMode;
			foreach (string key in MergeKeys)
				UserSharedSettings.GetSettingsEditor().DeleteSetting(key);
		}

		public void Dispose()
		{
			SetDesktop(mStartMode, null);
			foreach (string key in MergeKeys)
				UserSharedSettings.GetSettingsEditor().DeleteSetting(key);
			ChannelServices.UnregisterChannel(mChannel);
		}

		[Fact]
		public void ChoosingMergesOnTheSetUpPageChangesTheDesktop()
		{
			SetDesktop(DesktopMode.MultiDisplayFeaturesOnThird, null);
			using (FormControlPanel form = new FormControlPanel())
			{
				Control page = null;
				Answer(Press("OK"), () => page = ShowPage(form, "PanelMultiDisplaySettings"));

				Find<RadioButton>(page, "RadioButtonTwo").Checked = true;
				// Clone, offered once the second output is kept for features, works at once.
				Answer(Press("Yes"), () => Find<SolleNix.ImageLink>(page, "ImageLinkSingle").PerformClick());
				Answer(Press("Yes"), () => Find<SolleNix.ImageLink>(page, "ImageLinkClone").PerformClick());
				Assert.True(Features.CloneDualHeadSingleton.GetInstance(Adapter).Active);

				Answer(Press("Yes"), () => Find<SolleNix.ImageLink>(page, "ImageLinkMerge2").PerformClick());
				Assert.Equal(DesktopMode.Merge2, Settings().DesktopMode);
				Assert.Equal(2, PowerDeskCompatibleDisplay.All[0].AttachedOutputs.Length);
				Assert.Single(AttachedDisplay.All);

				Find<RadioButton>(page, "RadioButtonThree").Checked = true;
				Answer(Press("Yes"), () => Find<SolleNix.ImageLink>(page, "ImageLinkMerge3").PerformClick());
				Assert.Equal(DesktopMode.Merge3, Settings().DesktopMode);
				Assert.Equal(3, PowerDeskCompatibleDisplay.All[0].AttachedOutputs.Length);
				Assert.Equal(Find<Control>(page, "ImageLinkMerge3").Text, Find<Control>(page, "LabelCurrentSelection").Text);
				form.Close();
			}
		}

		// The modes a monitor count lists; the current mode is never listed. Clone runs over the
		// single desktop with features on the second output, so it is offered from there only.
		[Theory]
		[InlineData("SingleFeaturesOnSecond", "RadioButtonOne", new string[] { "ImageLinkSingleNoFeature" })]
		[InlineData("SingleFeaturesOnSecond", "RadioButtonTwo", new string[] { "ImageLinkClone", "ImageLinkMerge2", "ImageLinkMultiDisplays" })]
		[InlineData("MultiDisplayFeaturesOnThird", "RadioButtonTwo", new string[] { "ImageLinkMerge2", "ImageLinkMultiDisplays", "ImageLinkSingle" })]
		[InlineData("SingleFeaturesOnSecond", "RadioButtonThree", new string[] { "ImageLinkMerge2FeaturesOnThird", "ImageLinkMerge3", "ImageLinkMultiDisplaysFeaturesOnThird" })]
		public void EachMonitorCountOffersItsDesktopModes(string current, string count, string[] offered)
		{
			SetDesktop((DesktopMode)Enum.Parse(typeof(DesktopMode), current), null);
			using (FormControlPanel form = new FormControlPanel())
			{
				Control page = null;
				Answer(Press("OK"), () => page = ShowPage(form, "PanelMultiDisplaySettings"));
				Find<RadioButton>(page, count).Checked = true;

				string[] visible = Find<Control>(page, "PanelTasks").Controls.OfType<SolleNix.ImageLink>()
					.Where(link => link.Visible).Select(link => link.Name).OrderBy(name => name).ToArray();
				Assert.Equal(offered, visible);
				form.Close();
			}
		}

		// The launcher of the program's start shows the identify window after a change to a merged
		// desktop. The answer's order is applied and saved, and a later display change that loses it
		// gets it back.
		[Theory]
		[InlineData("Merge2", "Yes", null, new byte[] { 0, 1 })]
		[InlineData("Merge2", "No", null, new byte[] { 1, 0 })]
		[InlineData("Merge3", "No", "CAB", new byte[] { 2, 0, 1 })]
		public void TheOrderAnsweredInTheIdentifyWindowIsKeptAndReapplied(string merge, string answer, string layout, byte[] order)
		{
			DesktopMode mode = (DesktopMode)Enum.Parse(typeof(DesktopMode), merge);
			IStartable launcher = (IStartable)Activator.CreateInstance(typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI.IdentifyDisplayAreasLauncher"), true);
			launcher.Start();
			try
			{
				bool identified = false;
				Answer(delegate(Form form)
				{
					identified |= form is FormIdentifyDisplayAreas;
					Press(answer)(form);
					if (form is FormMergeOutputsLayout && form.Visible)
					{
						Find<ListBox>(form, "ListBoxMergeOutputsLayout").SelectedItem = layout;
						Find<SolleNix.ImageLink>(form, "ImageLinkOK").PerformClick();
					}
				}, () => SetDesktop(mode, null));
				Assert.True(identified);
				Assert.Equal(order, Order(order.Length));
				Assert.NotNull(UserSharedSettings.GetSettingsEditor().GetSetting("DesktopMode." + merge + "TV"));

				SetDesktop(mode, order.Reverse().ToArray());
				Assert.Equal(order, Order(order.Length));
			}
			finally
			{
				launcher.Stop();
			}
		}

		[Fact]
		public void AWindowFeatureChangedOnThePageIsKeptForTheNextStart()
		{
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			using (FormControlPanel form = new FormControlPanel())
			{
				Control page = ShowPage(form, "PanelDesktopManagement");
				Find<CheckBox>(page, "CheckBoxRollupWnd").Checked = true;
				Find<CheckBox>(page, "CheckBoxSnapToMonEdge").Checked = true;
				Find<NumericUpDown>(page, "NumericUpDownTreshold").Value = 25;
				form.Close();
			}

			HookMgr restarted = new HookMgr();
			Assert.True(restarted.WindowShadeFeature.Enabled);
			Assert.True(restarted.SnapToWindowFeature.Enabled);
			Assert.Equal(25, restarted.SnapToWindowFeature.Threshold);
			Assert.False(restarted.CenterDialogFeature.Enabled);
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
		}

		// "Choose a monitor..." opens the monitor selection; the display and output picked there are
		// kept with the manual-display policy.
		[Fact]
		public void TheMonitorPickedForMaximizedWindowsIsKeptWithItsPolicy()
		{
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			IAttachedOutput second = AttachedOutput.FromAdapter(Adapter, 1);
			using (FormControlPanel form = new FormControlPanel())
			{
				Control page = ShowPage(form, "PanelDesktopManagement");
				Find<CheckBox>(page, "CheckBoxMaxView").Checked = true;
				Answer(delegate(Form dialog)
				{
					if (dialog is FormMonitorSelection && dialog.Visible)
					{
						object view = typeof(FormMonitorSelection).GetField("deviceView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
						view.GetType().GetMethod("SelectDevice").Invoke(view, new object[] { second });
						Find<Button>(dialog, "okButton").PerformClick();
					}
				}, () => Find<ComboBox>(page, "ComboBoxMaxView").SelectedIndex = 2);
				Assert.Equal(1, Find<ComboBox>(page, "ComboBoxMaxView").SelectedIndex);
				form.Close();
			}

			MaxView restarted = new HookMgr().MaxViewFeature;
			Assert.True(restarted.Enabled);
			Assert.Equal(MaxView.MaxViewPolicy.DisplayOnManualDisplay, restarted.Policy);
			Assert.Equal(2, restarted.Display);
			Assert.Equal(1, restarted.Output);
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
		}

		private static AttachedAdapter Adapter
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters[0]; }
		}

		private static IPowerDeskCompatibleAdapterSettings Settings()
		{
			return PowerDeskCompatibleAdapterSettings.FromAdapter(Adapter);
		}

		// Applies a desktop mode, with the given output order on its first display when one is given.
		private static void SetDesktop(DesktopMode mode, byte[] order)
		{
			IPowerDeskCompatibleAdapterSettings settings = Settings();
			settings.DesktopMode = mode;
			if (order != null)
			{
				DisplaySetup setup = DesktopModeConverter.FromDesktopMode(mode);
				order.CopyTo(setup.oLayouts[0].aiOutputSequence, 0);
				settings.DisplaySetup = setup;
			}
			Assert.True(Applier.Apply(settings));
		}

		private static byte[] Order(int outputs)
		{
			return Settings().DisplaySetup.oLayouts[0].aiOutputSequence.Take(outputs).ToArray();
		}

		private static Control ShowPage(FormControlPanel form, string page)
		{
			Type type = typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI." + page);
			form.Show();
			form.AddPanel(type);
			// The page looks for the window-hook manager among the libraries beside the running
			// executable, which is the test host here: it is given the instance that lookup hands on.
			FieldInfo hooks = type.GetField("mHookMgr", BindingFlags.NonPublic | BindingFlags.Instance);
			if (hooks != null)
				hooks.SetValue(form.FindSubPanel(type), Plugins.PluginInstances.GetPlugin(typeof(HookMgr)));
			form.ShowSubPanel(type);
			return form.FindSubPanel(type);
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		// Presses the button of a message box that carries the text.
		private static Action<Form> Press(string text)
		{
			return delegate(Form form)
			{
				Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);
				if (button != null)
					button.PerformClick();
			};
		}
	}
}
