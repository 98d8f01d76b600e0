/*
 * Drives control-panel sub-panels and the hotkey editor the way a user would, then checks the
 * stored settings and the on-screen controls against each other. Panels are found by class name
 * and shown on one control-panel form per test; xUnit builds a new instance for each test, so the
 * constructor and Dispose run around every test. Private fields are read and protected handlers
 * invoked through reflection, and modal prompts are clicked by button text through Answering.
 * Tests that change adapter or display settings put the old values back with Applier.Apply. The
 * hotkey tests snapshot every "HotkeyItem." user setting and restore it afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Plugins;
using Matrox.PowerDesk.QuickDesk;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.UI;
using Microsoft.Win32;
using SolleNix;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	// The information, help, troubleshooting, registration, utilities and quality screens, each opened in
	// the control panel and used as a user would; the windows they pop up are answered from a timer.
	public class InformationAndUtilitiesTests : IDisposable
	{
		private const string cPaths = @"Software\Matrox\PowerDesk\Version8\CurrentSettings\Paths";

		private IChannel mChannel;
		/// <summary>
		/// Created as a field initializer, so each test gets a fresh form. Dispose releases it.
		/// </summary>
		private FormControlPanel mForm = new FormControlPanel();

		public InformationAndUtilitiesTests()
		{
			mChannel = PluginsTests.RegisterProgramChannel();
			// With throwOnMissing false, a missing key is not an error. Each test starts with no
			// stored paths, so the help test alone decides which links have a value.
			Registry.LocalMachine.DeleteSubKeyTree(cPaths, false);
			mForm.Show();
		}

		public void Dispose()
		{
			mForm.Dispose();
			// Deleted again so the value written by the help test does not reach the next test.
			Registry.LocalMachine.DeleteSubKeyTree(cPaths, false);
			ChannelServices.UnregisterChannel(mChannel);
		}

		private Control Open(string panel)
		{
			// The panel name is prefixed with the UI namespace, so "PanelHelp" becomes the
			// PanelHelp class of that namespace.
			Type type = typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI." + panel);
			mForm.ShowSubPanel(type);
			return mForm.FindSubPanel(type);
		}

		private Control Reopen(string panel)
		{
			// Leaving and re-showing the panel lets tests check that a changed value is read back
			// rather than just still on screen.
			mForm.ShowPreviousSubPanel();
			return Open(panel);
		}

		internal static T Get<T>(object owner, string field)
		{
			// GetField returns null for a misspelled name, so GetValue then throws, and a wrong T
			// fails the cast.
			return (T)owner.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static void Raise(Control control, string handler, EventArgs args)
		{
			// The method is looked up on Control, so only Control's own protected handlers such as
			// OnClick or OnKeyDown work. Invoke dispatches virtually, so a derived control's
			// override runs.
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
		}

		// Runs the action while every modal window it opens is answered with the first of its buttons
		// that carries one of the texts; returns how many were answered.
		internal static int Answering(Action action, params string[] answers)
		{
			int answered = 0;
			PluginsTests.Answer(delegate(Form form)
			{
				// Only modal forms are answered. Among their direct child buttons, the first in
				// control order whose text is in answers is clicked; other windows are left alone.
				Button button = form.Modal ? form.Controls.OfType<Button>().FirstOrDefault(b => answers.Contains(b.Text)) : null;
				if (button != null)
				{
					answered++;
					button.PerformClick();
				}
			}, action);
			// The count lets a test assert that exactly one prompt appeared, or none at all.
			return answered;
		}

		private static IPowerDeskCompatibleAdapterSettings AdapterSettings()
		{
			// Every test uses the first adapter and, for display settings, its first display.
			return PowerDeskCompatibleAdapterSettings.FromAdapter(PowerDeskCompatibleAdapter.All[0]);
		}

		private static IPowerDeskCompatibleDisplaySettings DisplaySettings()
		{
			return PowerDeskCompatibleDisplaySettings.FromDisplay(PowerDeskCompatibleAdapter.All[0].PowerDeskCompatibleDisplays[0]);
		}

		private static bool FontSmoothing
		{
			// The property is static, so null is the target for both get and set.
			get { return (bool)Type.GetType("Matrox.PowerDesk.TextAntiAliasing, PowerDeskUI").GetProperty("Enabled").GetValue(null); }
			set { Type.GetType("Matrox.PowerDesk.TextAntiAliasing, PowerDeskUI").GetProperty("Enabled").SetValue(null, value); }
		}

		private static string Texts(ListView list)
		{
			// Joins every cell of every row with newlines, so Assert.Contains finds a value in any
			// column.
			return string.Join("\n", list.Items.Cast<ListViewItem>().SelectMany(row => row.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(cell => cell.Text));
		}

		[Fact]
		public void InformationDescribesTheAdapterAndTheOutputPickedInThePicture()
		{
			Control panel = Open("PanelInformation");
			ListView list = Get<ListView>(panel, "ListViewInformation");
			Assert.Contains(PowerDeskCompatibleAdapter.All[0].SerialNumber, Texts(list));

			object view = Get<object>(panel, "mView");
			// The first attached output is picked through the view, as clicking it in the picture
			// would do. The list must then show its area, for example "1920 x 1080", and its
			// monitor model.
			IAttachedOutput output = (IAttachedOutput)((Array)view.GetType().GetProperty("AttachedOutputs").GetValue(view)).GetValue(0);
			view.GetType().GetMethod("SelectDevice").Invoke(view, new object[] { output });
			Assert.Contains(output.Area.Width + " x " + output.Area.Height, Texts(list));
			Assert.Contains(((IOutput)output).PowerDeskCompatibleMonitor.Model, Texts(list));
		}

		[Fact]
		public void HelpShowsTheLinksTheRegistryNamesAndLeadsToTroubleshooting()
		{
			using (RegistryKey paths = Registry.LocalMachine.CreateSubKey(cPaths))
				paths.SetValue("FAQ", "http://www.example.com/faq");

			Control panel = Open("PanelHelp");
			// Only the FAQ value was written, so the FAQ link is expected to show and the
			// driver-download link to stay hidden.
			Assert.True(Get<Control>(panel, "ImageLinkFAQ").Visible);
			Assert.False(Get<Control>(panel, "ImageLinkDriverDownload").Visible);

			Get<ImageLink>(panel, "ImageLinkTroubleshootingSettings").PerformClick();
			Assert.True(mForm.FindSubPanel(typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI.PanelTroubleshooting")).Visible);
		}

		[Theory]
		[InlineData("Yes")]
		[InlineData("No")]
		public void TroubleshootingAppliesAnOptionOnlyWhenTheUserKeepsIt(string answer)
		{
			bool before = DisplaySettings().AlternateFillPolygons;
			Control panel = Open("PanelTroubleshooting");
			CheckBox box = Get<CheckBox>(panel, "CheckBoxAltFillPoly");
			Assert.Equal(before, box.Checked);

			box.Checked = !before;
			Answering(() => Get<ImageLink>(panel, "ImageLinkApply").PerformClick(), answer);
			// For example, with before false: answering Yes expects true, and No expects false,
			// both in the settings and after reopening.
			bool expected = answer == "Yes" ? !before : before;
			Assert.Equal(expected, DisplaySettings().AlternateFillPolygons);
			Assert.Equal(expected, Get<CheckBox>(Reopen("PanelTroubleshooting"), "CheckBoxAltFillPoly").Checked);

			// The display setting is put back whatever the answer was.
			IPowerDeskCompatibleDisplaySettings settings = DisplaySettings();
			settings.AlternateFillPolygons = before;
			Applier.Apply(settings);
		}

		[Fact]
		public void RegistrationAsksWhetherItWasCompletedAndRegistersTheAdapters()
		{
			Control panel = Open("PanelMatroxAndYou");
			// Any modal window showing an OK or Yes button is answered, so one answer list covers
			// both prompts of the registration.
			Answering(() => Get<ImageLink>(panel, "ImageLinkRegister").PerformClick(), "OK", "Yes");
			Assert.True(AdapterSettings().Registration);

			IPowerDeskCompatibleAdapterSettings settings = AdapterSettings();
			settings.Registration = false;
			Applier.Apply(settings);
		}

		// A plug-in library beside the executable, where the program's start looks for plug-ins.
		private static string PlugInBesideTheExecutable(Type plugIn)
		{
			// The "N" format gives a fresh hyphen-free name each run, so a library already loaded
			// from an earlier run is never overwritten.
			string name = "InformationAndUtilitiesTests" + Guid.NewGuid().ToString("N");
			string folder = new FileInfo(Application.ExecutablePath).DirectoryName;
			// Save access lets the dynamic assembly be written as a file into the executable's
			// folder.
			AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, folder);
			builder.SetCustomAttribute(new CustomAttributeBuilder(typeof(PowerDeskRequiredVersionAttribute).GetConstructor(new Type[] { typeof(string) }), new object[] { "8.0" }));
			// A public class derived from the given plug-in type, with a public parameterless
			// constructor, so it can be created from the saved library.
			TypeBuilder type = builder.DefineDynamicModule(name, name + ".dll").DefineType("PlugIn", TypeAttributes.Public, plugIn);
			type.DefineDefaultConstructor(MethodAttributes.Public);
			type.CreateType();
			builder.Save(name + ".dll");
			return Path.Combine(folder, name + ".dll");
		}

		[Fact]
		public void UtilitiesHidesAndShowsTheRunningTrayIconAndKeepsTheQuickBarSetting()
		{
			string library = PlugInBesideTheExecutable(typeof(QuickDeskPlugin));
			// The first plug-in implementing IQuickDeskIcon is started here and stopped in the
			// finally block before the library file is deleted.
			object tray = PluginInstances.GetPlugins(PluginFinder.GetTypesByInterface(PowerDeskPlugins.Plugins, typeof(IQuickDeskIcon)))[0];
			((IStartable)tray).Start();
			try
			{
				Control panel = Open("PanelPowerDesk");
				CheckBox icon = Get<CheckBox>(panel, "CheckBoxQuickDesk");
				CheckBox quickBar = Get<CheckBox>(panel, "CheckBoxPanicButton");
				bool shown = quickBar.Checked;

				icon.Checked = false;
				Assert.False(((IQuickDeskIcon)tray).Visible);
				icon.Checked = true;
				Assert.True(((IQuickDeskIcon)tray).Visible);

				quickBar.Checked = !shown;
				Assert.Equal(!shown, Get<CheckBox>(Reopen("PanelPowerDesk"), "CheckBoxPanicButton").Checked);
				// The old value is passed as the default, so the assert fails unless the toggled
				// value was really stored.
				Assert.Equal(!shown, ((ISettingsReader)UserSettings.GetSettingsEditor()).GetSetting("Matrox.QuickBar.Show", shown));
				quickBar.Checked = shown;
			}
			finally
			{
				((IStartable)tray).Stop();
				File.Delete(library);
			}
		}

		[Fact]
		public void DesktopQualityAppliesCursorTenBitAndSmoothingAndReadsThemBack()
		{
			Control panel = Open("PanelQualityAndPerformanceForDesktop");
			CheckBox large = Get<CheckBox>(panel, "CheckBoxLargeCursors");
			ComboBox tenBits = Get<ComboBox>(panel, "ComboBox10BitsColors");
			CheckBox smoothing = Get<CheckBox>(panel, "CheckBoxTextAntiAliasing");
			bool wasLarge = large.Checked, wasSmooth = smoothing.Checked;
			int wasTenBits = tenBits.SelectedIndex;
			Assert.Equal(DisplaySettings().LargeCursor, wasLarge);
			Assert.Equal(FontSmoothing, wasSmooth);

			large.Checked = !wasLarge;
			// 1 - index swaps between 0 and 1. For example, 0 becomes 1, which the next assert
			// ties to 10-bit desktop being enabled, since wasTenBits == 0 is then true.
			tenBits.SelectedIndex = 1 - wasTenBits;
			smoothing.Checked = !wasSmooth;
			Answering(() => Get<ImageLink>(panel, "ImageLinkApply").PerformClick(), "Yes");
			Assert.Equal(!wasLarge, DisplaySettings().LargeCursor);
			Assert.Equal(wasTenBits == 0, AdapterSettings().Desktop10bits == Desktop10bits.Enabled);
			Assert.Equal(!wasSmooth, FontSmoothing);

			panel = Reopen("PanelQualityAndPerformanceForDesktop");
			// The control references taken before reopening are checked, so this relies on the
			// reopened panel showing the same controls.
			Assert.Equal(!wasLarge, large.Checked);
			Assert.Equal(1 - wasTenBits, tenBits.SelectedIndex);
			Assert.Equal(!wasSmooth, smoothing.Checked);

			large.Checked = wasLarge;
			tenBits.SelectedIndex = wasTenBits;
			smoothing.Checked = wasSmooth;
			// The original values are applied with OK, so later tests see them.
			Answering(() => Get<ImageLink>(panel, "ImageLinkOK").PerformClick(), "Yes");
		}

		[Fact]
		public void SmoothingTurnedOnOverClearTypeIsStandardSmoothing()
		{
			int type = 2;
			// The system value is set to 2 first, and the panel is then expected to show smoothing
			// as off.
			Win32Wrapper.Win32System.SystemParametersInfo(0x200b, 0, new IntPtr(type), 3);
			Control panel = Open("PanelQualityAndPerformanceForDesktop");
			CheckBox smoothing = Get<CheckBox>(panel, "CheckBoxTextAntiAliasing");
			Assert.False(smoothing.Checked);

			smoothing.Checked = true;
			Answering(() => Get<ImageLink>(panel, "ImageLinkApply").PerformClick(), "Yes");
			// The value is read back into type. After applying, it must be 1.
			Win32Wrapper.Win32System.SystemParametersInfo(0x200a, 0, ref type, 0);
			Assert.Equal(1, type);
		}

		[Fact]
		public void DesktopQualityWritesOnlyTheOptionsTheAdapterLetsItAdjust()
		{
			Control panel = Open("PanelQualityAndPerformanceForDesktop");
			bool large = DisplaySettings().LargeCursor, alpha = DisplaySettings().AlphaCursor;
			// As the panel hides an option the adapter reports as not adjustable.
			Get<Control>(panel, "PanelLargeCursors").Visible = false;
			Get<CheckBox>(panel, "CheckBoxLargeCursors").Checked = !large;
			Get<CheckBox>(panel, "CheckBoxAlphaCursors").Checked = !alpha;
			Answering(() => Get<ImageLink>(panel, "ImageLinkApply").PerformClick(), "Yes");
			Assert.Equal(large, DisplaySettings().LargeCursor);
			Assert.Equal(!alpha, DisplaySettings().AlphaCursor);

			// Only the alpha cursor was changed in the settings, so only it is restored.
			IPowerDeskCompatibleDisplaySettings settings = DisplaySettings();
			settings.AlphaCursor = alpha;
			Applier.Apply(settings);
		}

		[Theory]
		[InlineData("ImageLinkOK", 1)]
		[InlineData("ImageLinkCancel", 0)]
		public void TextGammaIsAppliedAtOnceAndKeptOnlyByOK(string link, int kept)
		{
			int gamma = AdapterSettings().DesktopTextAntiAliasingGamma;
			// Smoothing is turned off first so the test can see the form turn it on while shown
			// and off again once closed.
			FontSmoothing = false;
			using (FormTextAAGamma form = new FormTextAAGamma(PowerDeskCompatibleAdapter.All[0]))
			{
				form.Show();
				Assert.True(FontSmoothing);
				TrackBar slider = Get<TrackBar>(form, "TrackBarGamma");
				Assert.Equal(gamma, slider.Value);

				slider.Value = gamma + 1;
				// Setting Value does not raise Scroll, so OnScroll is invoked directly. The gamma
				// is expected to apply at once.
				Answering(() => typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slider, new object[] { EventArgs.Empty }), "Yes");
				Assert.Equal(gamma + 1, AdapterSettings().DesktopTextAntiAliasingGamma);

				Answering(() => Get<ImageLink>(form, link).PerformClick(), "Yes");
			}
			// kept is 1 for OK and 0 for Cancel. With a gamma of 5, OK leaves 6 and Cancel returns
			// to 5.
			Assert.Equal(gamma + kept, AdapterSettings().DesktopTextAntiAliasingGamma);
			Assert.False(FontSmoothing);

			IPowerDeskCompatibleAdapterSettings settings = AdapterSettings();
			settings.DesktopTextAntiAliasingGamma = gamma;
			Applier.Apply(settings);
			FontSmoothing = true;
		}

		[Fact]
		public void GamesAnd3DOpensFromTheMenuAndKeepsAnAppliedOption()
		{
			Control menu = Open("PanelQualityAndPerformance");
			Get<ImageLink>(menu, "ImageLinkGamesAnd3D").PerformClick();
			Control panel = mForm.FindSubPanel(typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI.PanelQualityAndPerformanceForGamesAnd3D"));
			Assert.True(panel.Visible);

			ComboBox antiAliasing = Get<ComboBox>(panel, "ComboBoxAntiAliasing");
			// Index 4 is checked below against four samples. Restore at the end puts the defaults
			// back.
			antiAliasing.SelectedIndex = 4;
			Answering(() => Get<ImageLink>(panel, "ImageLinkApply").PerformClick(), "Yes");
			Assert.Equal(DXFullScreenAntiAliasing.FourSamples, AdapterSettings().DXFullScreenAntiAliasing);

			mForm.ShowPreviousSubPanel();
			Get<ImageLink>(menu, "ImageLinkGamesAnd3D").PerformClick();
			Assert.Equal(4, antiAliasing.SelectedIndex);
			Answering(() => Get<ImageLink>(panel, "ImageLinkRestore").PerformClick(), "Yes");
		}

		[Fact]
		public void RestoreDefaultsPutsBackEveryDirectXDefault()
		{
			IPowerDeskCompatibleAdapterSettings settings = AdapterSettings();
			settings.DXFlipOnVBlank = DXFlipOnVBlank.No;
			settings.DX10BitsFrameBuffer = DX10BitsFrameBuffer.On;
			settings.DXFullScreenAntiAliasing = DXFullScreenAntiAliasing.TwoSquareSamples;
			settings.DXTextureFiltering = DXTextureFiltering.Off;
			// Non-default values make the restore link enabled when the panel opens.
			Applier.Apply(settings);

			Control panel = Open("PanelQualityAndPerformanceForGamesAnd3D");
			ImageLink restore = Get<ImageLink>(panel, "ImageLinkRestore");
			Assert.True(restore.Enabled);
			Answering(() => restore.PerformClick(), "Yes");

			settings = AdapterSettings();
			Assert.Equal(settings.DefaultDXFlipOnVBlank, settings.DXFlipOnVBlank);
			Assert.Equal(settings.DefaultDX10BitsFrameBuffer, settings.DX10BitsFrameBuffer);
			Assert.Equal(settings.DefaultDXFullScreenAntiAliasing, settings.DXFullScreenAntiAliasing);
			Assert.Equal(settings.DefaultDXTextureFiltering, settings.DXTextureFiltering);
			// After restore, page flipping is expected at index 1 and the restore link disabled,
			// since nothing differs from the defaults.
			Assert.Equal(1, Get<ComboBox>(panel, "ComboBoxPageFlipping").SelectedIndex);
			Assert.False(restore.Enabled);
		}
	}
	// The hotkey editor as the hotkey links open it, on the started hotkeys manager of the program as its
	// start joins it for hotkeys; the saved hotkeys of the user are put back afterwards.
	public class HotkeyEditorTests
	{
		// Types each key on the next row of an item, as a user does: click the row, press the keys.
		private static ListViewItem[] Type(FormHotkeys editor, params Keys[] typed)
		{
			ListView list = InformationAndUtilitiesTests.Get<ListView>(editor, "items_");
			// Only rows with a HotkeyEntry tag count. typed[i] goes to rows[i], so more keys than
			// rows throws. With no keys, the rows are just returned.
			ListViewItem[] rows = list.Items.Cast<ListViewItem>().Where(r => r.Tag != null).ToArray();
			for (int i = 0; i < typed.Length; i++)
			{
				list.SelectedItems.Clear();
				rows[i].Selected = true;
				InformationAndUtilitiesTests.Raise(list, "OnClick", EventArgs.Empty);
				// The key goes to the inline editor that the click on the row shows.
				InformationAndUtilitiesTests.Raise(InformationAndUtilitiesTests.Get<TextBox>(editor, "hotkeyConflictsText"), "OnKeyDown", new KeyEventArgs(typed[i]));
			}
			return rows;
		}

		private static bool Red(ListViewItem row)
		{
			// EnableHotkeys paints every cell of a conflicting row, so the first cell is enough.
			return row.SubItems[0].BackColor == System.Drawing.Color.Red;
		}

		private static int Click(FormHotkeys editor, string button, string answer)
		{
			return InformationAndUtilitiesTests.Answering(() => InformationAndUtilitiesTests.Get<Button>(editor, button).PerformClick(), answer);
		}

		private static void WithTheEditor(Action<FormHotkeys, HotkeysProgram, Hotkeys.Hotkeys> test)
		{
			ISettingsEditor settings = UserSettings.GetSettingsEditor();
			Hashtable saved = new Hashtable();
			// Every saved hotkey setting is copied so the finally block can write it back.
			foreach (string name in settings.GetSettingNames("HotkeyItem."))
				saved[name] = settings.GetSetting(name);
			using (HotkeysProgram program = new HotkeysProgram())
			{
				Hotkeys.Hotkeys manager = program.Start();
				try
				{
					using (FormHotkeys editor = new FormHotkeys(manager, manager))
					{
						editor.Show();
						test(editor, program, manager);
					}
				}
				finally
				{
					// Registrations made by a test are removed before the manager stops.
					manager.DeleteAllHotkeys();
					manager.Stop();
					foreach (DictionaryEntry setting in saved)
						settings.SetSetting((string)setting.Key, setting.Value);
				}
			}
		}

		[Fact]
		public void OKRegistersAndSavesATypedHotkey()
		{
			WithTheEditor(delegate(FormHotkeys editor, HotkeysProgram program, Hotkeys.Hotkeys manager)
			{
				Assert.False(Red(Type(editor, Keys.Control | Keys.Shift | Keys.F7)[0]));
				// With no conflict, OnOK saves through HotkeysChange and closes without a prompt,
				// so no window is answered.
				Assert.Equal(0, Click(editor, "okButton", "No"));
				HotkeyInfo hotkey;
				Assert.True(manager.GetItemHotkey(program.Items[0], out hotkey));
				// The typed Keys value is split into the key and its modifier flags.
				Assert.Equal((uint)Keys.F7, hotkey.virtualKey);
				Assert.Equal((uint)(Keys.Control | Keys.Shift), hotkey.modifiers);
				Assert.NotNull(program.SavedHotkey(0));
			});
		}

		[Fact]
		public void AHotkeyTypedTwiceIsRedAndOKAsksBeforeClosingWithoutSaving()
		{
			WithTheEditor(delegate(FormHotkeys editor, HotkeysProgram program, Hotkeys.Hotkeys manager)
			{
				ListViewItem[] rows = Type(editor, Keys.Control | Keys.F8, Keys.Control | Keys.F8);
				Assert.True(Red(rows[0]) && Red(rows[1]));
				// Yes stays to correct them; closing the window then still asks about the corrected hotkeys.
				Assert.Equal(1, Click(editor, "okButton", "Yes"));
				Assert.False(Red(Type(editor, Keys.Control | Keys.F8, Keys.Control | Keys.F7)[1]));
				// OnFormClosing sends the close through OnCancel. The settings changed and have no
				// conflict, so the save prompt appears, and Cancel keeps the editor.
				Assert.Equal(1, InformationAndUtilitiesTests.Answering(() => editor.Close(), "Cancel"));
				Type(editor, Keys.Control | Keys.F8, Keys.Control | Keys.F8);
				// With the conflict typed again, No closes without calling HotkeysChange, so item
				// 0 has no saved hotkey.
				Assert.Equal(1, Click(editor, "okButton", "No"));
				Assert.Null(program.SavedHotkey(0));
			});
		}

		[Fact]
		public void CancelAsksOnceAndNoLeavesTheHotkeysAsSaved()
		{
			WithTheEditor(delegate(FormHotkeys editor, HotkeysProgram program, Hotkeys.Hotkeys manager)
			{
				Type(editor, Keys.Control | Keys.F9);
				// Closing the window asks as Cancel does, and Cancel in either prompt keeps the editor open.
				Assert.Equal(1, InformationAndUtilitiesTests.Answering(() => editor.Close(), "Cancel"));
				Assert.True(editor.Visible);
				// OnCancel asks only because the settings changed and have no conflict.
				Assert.Equal(1, Click(editor, "cancelButton", "Cancel"));
				// A Cancel answer leaves needClose false, so closing prompts again.
				Assert.Equal(1, InformationAndUtilitiesTests.Answering(() => editor.Close(), "Cancel"));
				// No sets needClose before Close, so the closing handler does not ask a second
				// time and exactly one prompt is answered.
				Assert.Equal(1, Click(editor, "cancelButton", "No"));
				HotkeyInfo hotkey;
				Assert.False(manager.GetItemHotkey(program.Items[0], out hotkey));
			});
		}

		[Fact]
		public void ResetPutsBackTheSavedHotkeys()
		{
			WithTheEditor(delegate(FormHotkeys editor, HotkeysProgram program, Hotkeys.Hotkeys manager)
			{
				Type(editor, Keys.Control | Keys.F8, Keys.Control | Keys.F8);
				// Reset resumes the manager, restores the stored values and recomputes the
				// conflict colors, so the duplicate typed keys go away.
				InformationAndUtilitiesTests.Get<Button>(editor, "resetButton").PerformClick();
				ListViewItem[] rows = Type(editor);
				Assert.False(rows.Any(Red));
				// Every key cell is expected to be empty, as the restored setting values hold no
				// hotkeys.
				Assert.All(rows, row => Assert.Equal("", row.SubItems[1].Text));
			});
		}
	}
}
