/*
 * Drives the monitor and TV adjustment pages of the control panel window through their own
 * controls, and reads the results back from device and adjuster objects. Each test instance opens
 * the window on the adjust page and starts a timer that presses Yes on any modal form, so prompts
 * raised while a page changes an output are accepted. Open selects an output in the page's device
 * view and follows a link to a sub-page. OK, Cancel and the reset links then decide what stays
 * applied, and the TV-standard test puts back the standard it changed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.UI;
using Xunit;
using static Matrox.PowerDesk.Tests.InformationAndUtilitiesTests;

namespace Matrox.PowerDesk.Tests
{
	/// <summary>
	/// The monitors and TVs page and its four sub-pages, opened from the control panel and driven
	/// through their own controls; the TV pages enter and leave TV adjust mode, whose prompt is
	/// answered Yes.
	/// </summary>
	public class MonitorsAndTVTests : IDisposable
	{
		/// <summary>
		/// Ticks every 20 ms on the UI thread; a WinForms timer also ticks inside a modal dialog's
		/// loop, which is how prompts get answered while a test's call is blocked in them.
		/// </summary>
		private Timer mAnswer = new Timer();
		private FormControlPanel mForm = new FormControlPanel();
		private Control mPage;

		public MonitorsAndTVTests()
		{
			// Keeps every change the program asks about, as a user clicking Yes would.
			mAnswer.Interval = 20;
			mAnswer.Tick += delegate
			{
				// Copies OpenForms first, because clicking Yes closes a form and would change the
				// collection while it is being enumerated.
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
					if (form.Modal)
						foreach (Control control in form.Controls)
							if (control is Button && control.Text == "Yes")
								((Button)control).PerformClick();
			};
			mAnswer.Start();
			mForm.Show();
			// The sub-page is shown first and then looked up, so mPage is the instance the window
			// displays.
			mForm.ShowSubPanel(UIType("PanelMonitorAndTVAdjust"));
			mPage = mForm.FindSubPanel(UIType("PanelMonitorAndTVAdjust"));
		}

		public void Dispose()
		{
			mForm.Close();
			mForm.Dispose();
			mAnswer.Dispose();
		}

		private static Type UIType(string name)
		{
			// Finds a page type by name in the UI assembly; a misspelt name gives null.
			return typeof(FormControlPanel).Assembly.GetType("Matrox.PowerDesk.UI." + name);
		}

		private static void Click(Control control)
		{
			// Invokes the control's OnClick through Raise from InformationAndUtilitiesTests, for
			// link buttons the tests click without PerformClick.
			Raise(control, "OnClick", EventArgs.Empty);
		}

		private static IPowerDeskCompatibleAdapter Adapter
		{
			// The first compatible adapter; every test needs at least one.
			get { return PowerDeskCompatibleAdapter.All[0]; }
		}

		private static IOutput TV
		{
			get
			{
				// Returns the first output whose monitor type is Television, or null; the TV tests
				// dereference it, so they need a TV output.
				foreach (IOutput output in Adapter.Outputs)
					if (output.PowerDeskCompatibleMonitor.Type == MonitorType.Television)
						return output;
				return null;
			}
		}

		private static IProcAmp TVProcAmp(ProcAmpType type)
		{
			// Returns the output-category adjustable proc amp of the given type, or null if there
			// is none.
			foreach (IProcAmp procAmp in ProcAmp.GetAdjustable(Adapter, ProcAmpCategory.Output))
				if (procAmp.Type == type)
					return procAmp;
			return null;
		}

		private static Rectangle TVPicture
		{
			// Each read builds a new adjuster with no page, so the rectangle is the one it starts
			// from, not a page's pending value.
			get { return new TVAdjuster(null, TV.PowerDeskCompatibleMonitor).mNewDisplayRect; }
		}

		private static int RefreshRate
		{
			get { return new MonitorAdjuster(null, Adapter.AttachedOutputs[0]).RefreshRate; }
		}

		/// <summary>
		/// Picks an output in the device picture and opens one of the pages offered for it.
		/// </summary>
		private Control Open(object output, string link, string pageType)
		{
			// mView is a private field holding the device view; SelectDevice is invoked by
			// reflection because the view's type is not referenced here.
			object view = Get<object>(mPage, "mView");
			view.GetType().GetMethod("SelectDevice").Invoke(view, new object[] { output });
			Get<SolleNix.ImageLink>(mPage, link).PerformClick();
			Control page = mForm.FindSubPanel(UIType(pageType));
			// Fails the test if the link did not bring up the expected page.
			Assert.True(page.Visible);
			return page;
		}

		[Fact]
		public void TheDevicePictureOffersThePagesOfTheSelectedOutputsMonitorType()
		{
			string[] tvLinks = { "ImageLinkVisibleArea", "ImageLinkTVImage", "ImageLinkTVStandards" };

			// The page starts on the first adjustable monitor.
			Assert.True(Get<SolleNix.ImageLink>(mPage, "ImageLinkVisibleAreaAndRefresh").Enabled);
			foreach (string link in tvLinks)
				Assert.False(Get<SolleNix.ImageLink>(mPage, link).Visible);

			object view = Get<object>(mPage, "mView");
			// After the TV is selected, the monitor link is hidden and the three TV links become
			// visible and enabled.
			view.GetType().GetMethod("SelectDevice").Invoke(view, new object[] { TV });
			Assert.False(Get<SolleNix.ImageLink>(mPage, "ImageLinkVisibleAreaAndRefresh").Visible);
			foreach (string link in tvLinks)
				Assert.True(Get<SolleNix.ImageLink>(mPage, link).Visible && Get<SolleNix.ImageLink>(mPage, link).Enabled);
			// No colour-calibration program is installed.
			Assert.False(Get<SolleNix.ImageLink>(mPage, "ImageLinkCalibrateColors").Visible);
		}

		[Fact]
		public void TheMonitorPageStepsThePictureAndKeepsTheRefreshRateOnOKButNotOnCancel()
		{
			// Read before the page opens, so later asserts compare against the rate in effect at
			// the start.
			int before = RefreshRate;
			Control page = Open(Adapter.AttachedOutputs[0], "ImageLinkVisibleAreaAndRefresh", "PanelMonitorAdjust");
			// Up to the picture's top limit, where moving further is refused.
			for (int step = 0; step < 10; step++)
				Click(Get<SolleNix.LinkButton>(page, "LinkButtonMoveUp"));
			// If the top limit were more than ten steps away, the button would still be enabled
			// here and the test would fail.
			Assert.False(Get<SolleNix.LinkButton>(page, "LinkButtonMoveUp").Enabled);
			// Any change arms TimerRevert, the countdown that
			// AMonitorChangeRevertsAfterTheCountdownUnlessKept drives.
			Assert.True(Get<Timer>(page, "TimerRevert").Enabled);
			// The new rate is applied at once, before OK; starting from 60 the output runs at 70.
			Get<NumericUpDown>(page, "NumericUpDownRefreshRate").Value = before + 10;
			Assert.Equal(before + 10, RefreshRate);
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();
			Assert.True(mPage.Visible);

			page = Open(Adapter.AttachedOutputs[0], "ImageLinkVisibleAreaAndRefresh", "PanelMonitorAdjust");
			Assert.Equal(before + 10, (int)Get<NumericUpDown>(page, "NumericUpDownRefreshRate").Value);
			Get<NumericUpDown>(page, "NumericUpDownRefreshRate").Value = before + 20;
			// Cancel undoes only this session's change, so the rate goes back to before + 10, not
			// to before.
			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
			Assert.Equal(before + 10, RefreshRate);

			// Deleting the adjustments puts the factory settings back.
			page = Open(Adapter.AttachedOutputs[0], "ImageLinkVisibleAreaAndRefresh", "PanelMonitorAdjust");
			Get<SolleNix.ImageLink>(page, "ImageLinkResetAdjustments").PerformClick();
			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
			Assert.Equal(before, RefreshRate);
		}

		[Fact]
		public void AMonitorChangeRevertsAfterTheCountdownUnlessKept()
		{
			int before = RefreshRate;
			Control page = Open(Adapter.AttachedOutputs[0], "ImageLinkVisibleAreaAndRefresh", "PanelMonitorAdjust");
			Timer countdown = Get<Timer>(page, "TimerRevert");
			// The countdown is driven by invoking the timer's protected OnTick directly, so the
			// test does not wait for real time.
			MethodInfo tick = typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance);

			Get<NumericUpDown>(page, "NumericUpDownRefreshRate").Value = before + 5;
			// Nine ticks leave the change in place; the tenth reverts it and stops the timer, so
			// the countdown is ten ticks long.
			for (int second = 1; second < 10; second++)
				tick.Invoke(countdown, new object[] { EventArgs.Empty });
			Assert.Equal(before + 5, RefreshRate);
			tick.Invoke(countdown, new object[] { EventArgs.Empty });
			Assert.Equal(before, RefreshRate);
			Assert.False(countdown.Enabled);

			Get<NumericUpDown>(page, "NumericUpDownRefreshRate").Value = before + 5;
			// Don't-revert stops the countdown and keeps the new rate.
			Get<SolleNix.ImageLink>(page, "ImageLinkDontRevert").PerformClick();
			Assert.False(countdown.Enabled);
			Assert.Equal(before + 5, RefreshRate);
			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
		}

		[Fact]
		public void TheTVPositionPageMovesThePictureAndKeepsItOnOKButNotOnCancel()
		{
			Rectangle before = TVPicture;
			Control page = Open(TV, "ImageLinkVisibleArea", "PanelTVAdjust");
			// One move-right click shifts X by 14 pixels; an X of 40 becomes 54.
			Click(Get<SolleNix.LinkButton>(page, "LinkButtonMoveRight"));
			Assert.Equal(before.X + 14, TVPicture.X);
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();

			page = Open(TV, "ImageLinkVisibleArea", "PanelTVAdjust");
			Assert.Equal(before.X + 14, TVPicture.X);
			Click(Get<SolleNix.LinkButton>(page, "LinkButtonExpandDown"));
			// Expand down grows the height by the same 14-pixel step.
			Assert.Equal(before.Height + 14, TVPicture.Height);
			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
			// Cancel drops only the expand; the move kept by the earlier OK remains.
			Assert.Equal(new Rectangle(before.X + 14, before.Y, before.Width, before.Height), TVPicture);

			page = Open(TV, "ImageLinkVisibleArea", "PanelTVAdjust");
			// Centring and then pressing OK brings back exactly the rectangle the test started
			// with.
			Click(Get<SolleNix.LinkButton>(page, "LinkButtonMoveCenter"));
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();
			Assert.Equal(before, TVPicture);
		}

		[Fact]
		public void TheTVAdjusterKeepsThePictureInsideTheEncoderAreaAndAboveTheSmallestSize()
		{
			// Built with no page, as in TVPicture; the test writes the adjuster's fields directly
			// to probe its limits.
			TVAdjuster adjuster = new TVAdjuster(null, TV.PowerDeskCompatibleMonitor);
			Rectangle area = adjuster.mBoundingRect;

			adjuster.mNewDisplayRect = new Rectangle(area.Left + 10, area.Top + 10, 200, 100);
			// At 10 pixels from the area's top-left corner, moving left and expanding toward the
			// top-left are refused, while moving toward the bottom-right is allowed; fine tuning
			// then allows the left move.
			Assert.False(adjuster.CanMove(TVAdjuster.AdjustItem.Left));
			Assert.False(adjuster.CanExpand(TVAdjuster.AdjustItem.TopLeft));
			Assert.True(adjuster.CanMove(TVAdjuster.AdjustItem.BottomRight));
			adjuster.FineTunning = true;
			Assert.True(adjuster.CanMove(TVAdjuster.AdjustItem.Left));

			// The picture stays at least 100 by 50 (fine steps are 2 pixels).
			adjuster.mNewDisplayRect = new Rectangle(area.Left + 100, area.Top + 100, 101, 51);
			// With 2-pixel fine steps, 101 by 51 would shrink to 99 by 49, below the 100 by 50
			// floor, so shrinking is refused; 102 by 52 shrinks to exactly 100 by 50, so it is
			// allowed.
			Assert.False(adjuster.CanShrink(TVAdjuster.AdjustItem.Left));
			Assert.False(adjuster.CanShrink(TVAdjuster.AdjustItem.Top));
			adjuster.mNewDisplayRect = new Rectangle(area.Left + 100, area.Top + 100, 102, 52);
			Assert.True(adjuster.CanShrink(TVAdjuster.AdjustItem.Center));
		}

		[Fact]
		public void TheTVPicturePageWritesTheSlidersAtOnceAndKeepsThemOnOK()
		{
			IProcAmp brightness = TVProcAmp(ProcAmpType.Brightness);
			IProcAmp gamma = TVProcAmp(ProcAmpType.Gamma);
			Control page = Open(TV, "ImageLinkTVImage", "PanelTVImage");

			// Moving a slider writes the device value immediately, without OK.
			Get<TrackBar>(page, "TrackBarBrightness").Value = brightness.Default + 7;
			Assert.Equal(brightness.Default + 7, brightness.Current);
			// Gamma moves in steps: a value between two steps goes to the nearer one.
			Get<TrackBar>(page, "TrackBarGamma").Value = gamma.Default + gamma.Increment + 1;
			// With a default of 0 and an increment of 4, the value 5 lies nearer 4, so the device
			// holds 4.
			Assert.Equal(gamma.Default + gamma.Increment, gamma.Current);
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();

			page = Open(TV, "ImageLinkTVImage", "PanelTVImage");
			Assert.Equal(brightness.Default + 7, Get<TrackBar>(page, "TrackBarBrightness").Value);
			// Restore factory defaults puts brightness and gamma back on the device at once; OK
			// then closes the page.
			Get<SolleNix.ImageLink>(page, "ImageLinkRestoreFactoryDefaults").PerformClick();
			Assert.Equal(brightness.Default, brightness.Current);
			Assert.Equal(gamma.Default, gamma.Current);
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();
		}

		[Fact]
		public void CancelOnTheTVPicturePagePutsBackTheValuesItFound()
		{
			IProcAmp contrast = TVProcAmp(ProcAmpType.Contrast);
			IProcAmp blackAndWhite = TVProcAmp(ProcAmpType.BlackAndWhite);
			// Read before the page opens, so Cancel can be checked against them.
			int contrastBefore = contrast.Current;
			int blackAndWhiteBefore = blackAndWhite.Current;
			Control page = Open(TV, "ImageLinkTVImage", "PanelTVImage");

			Get<TrackBar>(page, "TrackBarContrast").Value = contrast.Maximum;
			CheckBox box = Get<CheckBox>(page, "CheckBoxBlackAndWhite");
			// Toggled from whatever state it is in, so the device value differs in either
			// direction.
			box.Checked = !box.Checked;
			Assert.Equal(contrast.Maximum, contrast.Current);
			Assert.NotEqual(blackAndWhiteBefore, blackAndWhite.Current);

			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
			Assert.Equal(contrastBefore, contrast.Current);
			Assert.Equal(blackAndWhiteBefore, blackAndWhite.Current);
		}

		[Fact]
		public void TheTVStandardPageAppliesTheChosenStandardToTheOutput()
		{
			// Saved so that the end of the test can put the standard back through Applier.
			TVStandard before = OutputSettings.FromOutput(TV).TVStandard;
			Control page = Open(TV, "ImageLinkTVStandards", "PanelTVStandards");
			ComboBox standards = Get<ComboBox>(page, "ComboBoxTVStandards");
			Assert.Equal(3, standards.Items.Count);

			// The page lists three standards and the index wraps with % 3, so 2 goes to 0.
			standards.SelectedIndex = (standards.SelectedIndex + 1) % 3;
			// A different selection enables Apply; OK then applies it to the output.
			Assert.True(Get<SolleNix.ImageLink>(page, "ImageLinkApply").Enabled);
			Get<SolleNix.ImageLink>(page, "ImageLinkOK").PerformClick();
			TVStandard chosen = OutputSettings.FromOutput(TV).TVStandard;
			Assert.NotEqual(before, chosen);

			page = Open(TV, "ImageLinkTVStandards", "PanelTVStandards");
			standards.SelectedIndex = (standards.SelectedIndex + 1) % 3;
			// Cancel leaves the standard that OK applied in place.
			Get<SolleNix.ImageLink>(page, "ImageLinkCancel").PerformClick();
			Assert.Equal(chosen, OutputSettings.FromOutput(TV).TVStandard);

			// The last step applies the starting standard again.
			IOutputSettings settings = OutputSettings.FromOutput(TV);
			settings.TVStandard = before;
			Applier.Apply(settings);
		}
	}
}
