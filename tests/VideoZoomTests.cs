/*
 * Tests for the video playback, full-screen video, zoom and PixelTouch pages, which drive the real
 * control panel and check both the controls and the adapter state they write. xUnit builds a new
 * instance for each test, so the constructor and Dispose run around every test. The constructor
 * saves the desktop mode, switches to SingleFeaturesOnSecond, calls PointAtFirstOutput and shows
 * the form. Dispose closes the form, switches off and applies every running full-screen video
 * instance, and restores the saved mode. Pages are reached through home tiles and image links, and
 * dialogs raised along the way are handled by the Answer and KeepSelecting helpers imported from
 * PluginsTests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.UI;
using Xunit;
using static Matrox.PowerDesk.Tests.PluginsTests;

namespace Matrox.PowerDesk.Tests
{
	// The video playback, zoom and PixelTouch pages, driven from their home tiles as a user would.
	// Full-screen video and zoom show the first output on the second, which the desktop leaves free
	// for features in this mode.
	public class VideoZoomTests : IDisposable
	{
		private IPowerDeskCompatibleAdapterSettings mSettings = PowerDeskCompatibleAdapterSettings.FromAdapter(Adapter);
		/// <summary>
		/// The desktop mode found at construction, written back in Dispose.
		/// </summary>
		private DesktopMode mDesktopMode;
		private FormControlPanel mForm = new FormControlPanel();

		public VideoZoomTests()
		{
			mDesktopMode = mSettings.DesktopMode;
			SetDesktop(DesktopMode.SingleFeaturesOnSecond);
			PointAtFirstOutput();
			mForm.Show();
		}

		public void Dispose()
		{
			mForm.Close();
			mForm.Dispose();
			// Full-screen video turned on by a test stays active on the adapter after the form
			// closes, so each running instance is switched off and applied before the desktop mode
			// is restored.
			foreach (DVDMaxDualHead dvdMax in DVDMaxDualHead.GetAllRunningInstances(Adapter))
			{
				dvdMax.Active = false;
				Applier.Apply(dvdMax);
			}
			SetDesktop(mDesktopMode);
		}

		private static AttachedAdapter Adapter
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters[0]; }
		}

		private void SetDesktop(DesktopMode mode)
		{
			mSettings.DesktopMode = mode;
			Applier.Apply(mSettings);
		}

		private Control Open(string tile, string page)
		{
			((SolleNix.ImageLink)mForm.Controls["HomePanel"].Controls[tile]).PerformClick();
			// The tile click is expected to switch the visible panel, and Page checks that it did.
			return Page(page);
		}

		private Control Page(string page)
		{
			// The page name is resolved to a type in the UI assembly by prefixing the namespace,
			// so names passed here must match class names exactly.
			Control panel = mForm.FindSubPanel(typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI." + page));
			Assert.True(panel.Visible);
			return panel;
		}

		private static T Find<T>(Control page, string name) where T : Control
		{
			// The search covers nested children, and Single fails the test if the name matches no
			// control or more than one.
			return (T)page.Controls.Find(name, true).Single();
		}

		private static void Click(Control page, string link)
		{
			Find<SolleNix.ImageLink>(page, link).PerformClick();
		}

		private static IProcAmp Brightness(ProcAmpCategory category)
		{
			// Single fails if the category offers no brightness control or more than one.
			return ProcAmp.GetAdjustable(Adapter, category).Single(p => p.Type == ProcAmpType.Brightness);
		}

		private Control OpenVideoPicture(string link, string page)
		{
			Control playback = Open("DvdVideoTile", "PanelVideoPlayback");
			// Full-screen video must be on first, because the TV picture panel stays disabled
			// until it is checked.
			Answer(KeepSelecting(Rectangle.Empty), () => Find<CheckBox>(playback, "CheckBoxUseDVDMax").Checked = true);
			Click(playback, link);
			return Page(page);
		}

		[Fact]
		public void VideoPlaybackSwitchesFullScreenVideoOnAndOff()
		{
			Control page = Open("DvdVideoTile", "PanelVideoPlayback");
			CheckBox dvdMax = Find<CheckBox>(page, "CheckBoxUseDVDMax");
			// In the default mode the full-screen video checkbox is available.
			Assert.True(dvdMax.Parent.Enabled);
			Assert.False(Find<Control>(page, "PanelVideoTVImage").Enabled);

			Answer(KeepSelecting(Rectangle.Empty), () => dvdMax.Checked = true);
			Assert.Single(DVDMaxDualHead.GetAllRunningInstances(Adapter));
			Assert.True(Find<Control>(page, "PanelVideoTVImage").Enabled);

			Answer(KeepSelecting(Rectangle.Empty), () => dvdMax.Checked = false);
			Assert.Empty(DVDMaxDualHead.GetAllRunningInstances(Adapter));
		}

		// Full-screen video needs the second output: with two displays on the desktop it is not offered.
		[Fact]
		public void FullScreenVideoIsNotOfferedWhileTheSecondOutputShowsTheDesktop()
		{
			SetDesktop(DesktopMode.MultiDisplayFeaturesOnThird);
			// Set if any form with an OK button appears while the page opens; that button is
			// pressed. The test then requires that none appeared, so this mode must disable the
			// controls without showing a message.
			bool message = false;
			Control page = null;
			Answer(delegate(Form form)
			{
				Button ok = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
				message |= ok != null;
				if (ok != null)
					ok.PerformClick();
			}, () => page = Open("DvdVideoTile", "PanelVideoPlayback"));

			Assert.False(message);
			Assert.False(Find<Control>(page, "PanelUseDVDMax").Enabled);
			Assert.False(Find<Control>(page, "PanelDVDMaxSettings").Enabled);
		}

		[Fact]
		public void DVDMaxSettingsAppliedAreReadBackFromTheAdapter()
		{
			Click(Open("DvdVideoTile", "PanelVideoPlayback"), "ImageLinkDVDMaxSettings");
			Control page = Page("PanelDVDMaxSettings");
			IDVDMaxDualHead dvdMax = DVDMaxDualHeadSingleton.GetInstance(Adapter);
			bool cropping = dvdMax.SourceAttributes.PreserveCropping;
			try
			{
				// Index 1 of the TV aspect ratio list is expected to map to SixteenByNine.
				Find<ComboBox>(page, "ComboBoxTVAspectRatio").SelectedIndex = 1;
				Find<CheckBox>(page, "CheckBoxPreserveSourceCropping").Checked = !cropping;
				Answer(KeepSelecting(Rectangle.Empty), () => Click(page, "ImageLinkApply"));

				Assert.Equal(DVDMaxAspectRatio.SixteenByNine, dvdMax.DestinationAttributes.AspectRatio);
				Assert.Equal(!cropping, dvdMax.SourceAttributes.PreserveCropping);
				// After Apply nothing is pending, so the Apply link goes disabled again.
				Assert.False(Find<Control>(page, "ImageLinkApply").Enabled);
			}
			finally
			{
				// The aspect ratio is set back to FourByThree rather than to the value read at the
				// start, while cropping is restored from the saved value.
				dvdMax.DestinationAttributes.AspectRatio = DVDMaxAspectRatio.FourByThree;
				dvdMax.SourceAttributes.PreserveCropping = cropping;
				Applier.Apply(dvdMax);
			}
		}

		[Fact]
		public void TheMonitorVideoPictureIsWrittenLiveAndKeptByOK()
		{
			Control page = OpenVideoPicture("ImageLinkVideoMonitorImage", "PanelVideoPlaybackOnMonitor");
			IProcAmp brightness = Brightness(ProcAmpCategory.VideoPlayback);
			int original = brightness.Current;
			try
			{
				// Setting TrackBar.Value throws if original + 7 exceeds the bar's maximum.
				// Otherwise the change must reach the adapter at once, before OK, and the value
				// label shows the same number.
				Find<TrackBar>(page, "TrackBarBrightness").Value = original + 7;
				Assert.Equal(original + 7, brightness.Current);
				Assert.Equal((original + 7).ToString(), Find<Label>(page, "LabelBrightnessValue").Text);

				Click(page, "ImageLinkOK");
				Assert.Equal(original + 7, brightness.Current);
				// OK returns to the playback page.
				Page("PanelVideoPlayback");
			}
			finally
			{
				// Brightness is written back directly so the adapter keeps its starting value even
				// when an assertion fails.
				brightness.Current = original;
			}
		}

		[Fact]
		public void TheTVVideoPictureWrittenLiveIsRestoredByCancel()
		{
			Control page = OpenVideoPicture("ImageLinkVideoTVImage", "PanelVideoPlaybackOnTV");
			IProcAmp[] procAmps = ProcAmp.GetAdjustable(Adapter, ProcAmpCategory.Video);
			// Every Video category value is captured before editing, so Cancel is checked against
			// all of them, including the black and white change.
			int[] original = procAmps.Select(p => p.Current).ToArray();
			int brightness = Brightness(ProcAmpCategory.Video).Current;

			Find<TrackBar>(page, "TrackBarBrightness").Value = brightness + 7;
			Find<CheckBox>(page, "CheckBoxBlackAndWhite").Checked = !Find<CheckBox>(page, "CheckBoxBlackAndWhite").Checked;
			Assert.Equal(brightness + 7, Brightness(ProcAmpCategory.Video).Current);
			// Any edit makes Reset available.
			Assert.True(Find<Control>(page, "ImageLinkReset").Enabled);

			Click(page, "ImageLinkCancel");
			Assert.Equal(original, procAmps.Select(p => p.Current).ToArray());
		}

		// Restore factory defaults writes every default to the adapter; only Reset stays offered.
		[Theory]
		[InlineData("ImageLinkVideoMonitorImage", "PanelVideoPlaybackOnMonitor", ProcAmpCategory.VideoPlayback)]
		[InlineData("ImageLinkVideoTVImage", "PanelVideoPlaybackOnTV", ProcAmpCategory.Video)]
		public void FactoryDefaultsPutEveryPictureControlBack(string link, string name, ProcAmpCategory category)
		{
			Control page = OpenVideoPicture(link, name);
			// Gamma 180 and hue -30 must lie within the bars' ranges or setting them throws.
			Find<TrackBar>(page, "TrackBarGamma").Value = 180;
			Find<TrackBar>(page, "TrackBarHue").Value = -30;

			Click(page, "ImageLinkRestoreFactoryDefaults");
			foreach (IProcAmp procAmp in ProcAmp.GetAdjustable(Adapter, category))
				Assert.Equal(procAmp.Default, procAmp.Current);
			// At its default, gamma reads 1.00 in the label.
			Assert.Equal("1.00", Find<Label>(page, "LabelGammaValue").Text);
			Assert.False(Find<Control>(page, "ImageLinkRestoreFactoryDefaults").Enabled);
			// OK leaves the page so the next test starts from playback.
			Click(page, "ImageLinkOK");
		}

		// While the monitor's video picture is edited, the overlay covers the first output.
		[Fact]
		public void TheOverlayWindowCoversTheFirstOutputOnlyWhileEditing()
		{
			Rectangle workArea = AttachedOutput.FromAdapter(Adapter, 0).WorkArea;
			// The overlay is any visible form, other than the control panel, whose bounds equal
			// the first output's work area exactly.
			Func<bool> overlay = () => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Bounds == workArea && !(f is FormControlPanel));

			Control page = OpenVideoPicture("ImageLinkVideoMonitorImage", "PanelVideoPlaybackOnMonitor");
			Assert.True(overlay());
			Click(page, "ImageLinkCancel");
			Assert.False(overlay());
		}

		// Zoom shows the first output on the free second one; PixelTouch works on any output on
		// the desktop.
		[Theory]
		[InlineData(DesktopMode.SingleFeaturesOnSecond, 0, true, true)]
		[InlineData(DesktopMode.MultiDisplayFeaturesOnThird, 0, false, true)]
		[InlineData(DesktopMode.MultiDisplayFeaturesOnThird, 1, false, true)]
		public void TheZoomAndPixelTouchLinksFollowWhatTheChosenOutputAccepts(DesktopMode mode, int output, bool zoom, bool pixelTouch)
		{
			SetDesktop(mode);
			Control page = Open("ZoomTile", "PanelZoomAndPixelTouch");
			// The output is chosen by reading the page's private mView field and invoking its
			// SelectDevice method. A rename of either makes GetField or GetMethod return null and
			// the test fail with a null reference.
			object view = page.GetType().GetField("mView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
			view.GetType().GetMethod("SelectDevice").Invoke(view, new object[] { AttachedOutput.FromAdapter(Adapter, output) });

			// In the single desktop mode output 0 offers both links. With two desktop outputs zoom
			// is off for both, while PixelTouch stays on.
			Assert.Equal(zoom, Find<Control>(page, "ImageLinkZoom").Enabled);
			Assert.Equal(pixelTouch, Find<Control>(page, "ImageLinkPixelTouch").Enabled);
		}

		[Fact]
		public void ZoomOnAChosenRegionShowsInThePanelAndTheHotkeySwitchesItOff()
		{
			Click(Open("ZoomTile", "PanelZoomAndPixelTouch"), "ImageLinkZoom");
			Control page = Page("PanelZoom");
			Control disable = Find<Control>(page, "ImageLinkDisableZoom");
			Assert.False(disable.Enabled);

			// A selection of 10, 20, 100 by 40 is expected to end up as a source rectangle of the
			// same position and width but height 75.
			Answer(KeepSelecting(new Rectangle(10, 20, 100, 40)), () => Click(page, "ImageLinkSelectRegion"));
			Assert.True(disable.Enabled);
			Assert.Equal(new Rectangle(10, 20, 100, 75), ((ZoomDualHead)ZoomDualHead.GetSafeInstance(Adapter)).SourceRect);

			// The zoom Disable hotkey item is activated as the action, and the panel must follow
			// by disabling its own link.
			Answer(KeepSelecting(Rectangle.Empty), Item("Zoom", "Disable").Activate);
			Assert.False(ZoomDualHead.GetSafeInstance(Adapter).Active);
			Assert.False(disable.Enabled);
		}

		[Fact]
		public void ThePixelTouchHotkeyStepsFromTheFactorSetInThePanel()
		{
			Click(Open("ZoomTile", "PanelZoomAndPixelTouch"), "ImageLinkPixelTouch");
			Control page = Page("PanelPixelTouch");
			try
			{
				Answer(KeepSelecting(Rectangle.Empty), () => Find<RadioButton>(page, "RadioButtonZoomX2").Checked = true);
				// Checking the X2 radio button must set the factor on the single running
				// PixelTouch instance.
				Assert.Equal(PixelTouchZoomFactors.ZoomX2, PixelTouchDualHead.GetAllRunningInstances().Single().CurrentZoomFactor);

				Answer(KeepSelecting(Rectangle.Empty), Item("PixelTouch", "ZoomFactor").Activate);
				// One press of the factor hotkey moves X2 to X4, and the panel's radio buttons
				// follow.
				Assert.Equal(PixelTouchZoomFactors.ZoomX4, PixelTouchDualHead.GetAllRunningInstances().Single().CurrentZoomFactor);
				Assert.True(Find<RadioButton>(page, "RadioButtonZoomX4").Checked);
			}
			finally
			{
				// The factor is set back to X1 even when an assertion fails.
				Answer(KeepSelecting(Rectangle.Empty), () => Find<RadioButton>(page, "RadioButtonZoomX1").Checked = true);
			}
		}
	}
}
