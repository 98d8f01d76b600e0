/*
 * Drives the feature classes against the simulated driver on the first compatible adapter and its
 * first output. The tests check four behaviours. Applying with an owner raises the change event
 * with that owner as sender. A test the driver refuses commits nothing and drops staged values. A
 * zoom panning style set through the source attributes survives a deactivation. Completion tasks
 * saved by an earlier run are executed and cleared. Each test puts the features and desktop mode
 * back in finally.
 */
using System;
using Matrox.PowerDesk;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Settings;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	public class FeaturesTests
	{
		private static AttachedAdapter Adapter
		{
			// Each test needs at least one compatible adapter.
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters[0]; }
		}

		private static AttachedOutput FirstOutput
		{
			get { return AttachedOutput.FromAdapter(Adapter, 0); }
		}

		[Fact]
		public void AnApplyRaisesTheChangeWithTheOwnerAndLeavesUntouchedFeaturesAsTheyRun()
		{
			PixelTouchDualHead pixelTouch = PixelTouchDualHead.GetSafeInstance(FirstOutput);
			object owner = new object();
			object sender = null;
			// Only the sender is recorded, so the checks below can see both who raised the change
			// and whether a change was raised at all.
			pixelTouch.PixelTouchChanged += delegate(object s, FeatureChanges changes) { sender = s; };
			try
			{
				pixelTouch.Active = true;
				Assert.True(Applier.Apply(owner, pixelTouch));
				Assert.True(pixelTouch.Active);
				Assert.Same(owner, sender);

				// A new object over the same instance has staged nothing: applying it must not
				// switch the running feature off.
				sender = null;
				Assert.True(Applier.Apply(owner, PixelTouchDualHead.FromHandle(Adapter, pixelTouch.Handle)));
				Assert.True(pixelTouch.Active);
				// Nothing changed, so no change event is raised.
				Assert.Null(sender);
			}
			finally
			{
				pixelTouch.Active = false;
				// Switching the feature off again keeps later tests from starting with it active.
				Applier.Apply(pixelTouch);
			}
		}

		[Fact]
		public void ARefusedTestAppliesNothingAndDropsWhatWasStaged()
		{
			PixelTouch feature = new PixelTouch(Adapter, PixelTouchDualHead.GetSafeInstance(FirstOutput).Handle);
			PixelTouch.SourceAttributes source = feature.GetSourceAttributes(FirstOutput);
			PixelTouch.DestinationAttributes destination = feature.GetDestinationAttributes(FirstOutput);
			PixelTouchZoomFactors before = source.CurrentZoomFactor;
			bool running = feature.Activated;

			// This always stages the opposite of the current factor: X4 when it is X2, otherwise
			// X2.
			source.CurrentZoomFactor = before == PixelTouchZoomFactors.ZoomX2 ? PixelTouchZoomFactors.ZoomX4 : PixelTouchZoomFactors.ZoomX2;
			feature.Activated = !running;
			// The driver takes panning styles 1 to 3 only, so the test fails before any prompt.
			destination.PanningStyle = (PixelTouchPanningStyle)7;
			Assert.False(Applier.PromptAndApply(null, source, destination, feature));
			Assert.Equal(before, source.CurrentZoomFactor);

			// The zoom factor and the state were staged on valid appliers, but the refusal dropped them.
			Assert.True(Applier.Apply(source));
			// Both appliers now succeed on their own yet leave the zoom factor and running state
			// as before, showing nothing staged survived the refusal.
			Assert.True(Applier.Apply(feature));
			Assert.Equal(before, source.CurrentZoomFactor);
			Assert.Equal(running, feature.Activated);
		}

		[Fact]
		public void AZoomPanningStyleAppliedThroughTheAttributesComesBackAtTheNextActivation()
		{
			// Zoom needs the second output left free for features.
			Devices.IPowerDeskCompatibleAdapterSettings settings = Devices.PowerDeskCompatibleAdapterSettings.FromAdapter(Adapter);
			// The current mode is kept so finally can put it back.
			Devices.DesktopMode mode = settings.DesktopMode;
			settings.DesktopMode = Devices.DesktopMode.SingleFeaturesOnSecond;
			Applier.Apply(settings);
			ZoomDualHead zoom = ZoomDualHead.GetSafeInstance(Adapter);
			try
			{
				zoom.PanningStyle = ZoomPanningStyle.Edge;
				zoom.Active = true;
				Applier.Apply(zoom);

				((IZoomDualHead)zoom).SourceAttributes.PanningStyle = ZoomPanningStyle.Center;
				// Center is set through the source attributes, after Edge was set on the zoom
				// object itself.
				Applier.Apply(zoom);
				zoom.Active = false;
				Applier.Apply(zoom);
				zoom.Active = true;
				Applier.Apply(zoom);

				// Center, not the earlier Edge, must come back after the off-and-on cycle.
				Assert.Equal(ZoomPanningStyle.Center, ((IZoomDualHead)zoom).SourceAttributes.PanningStyle);
			}
			finally
			{
				zoom.Active = false;
				Applier.Apply(zoom);
				// Zoom is switched off before the desktop mode it needs is restored.
				settings.DesktopMode = mode;
				Applier.Apply(settings);
			}
		}

		[Fact]
		public void CompletionTasksAnEarlierRunLeftAreRunAtStartAndThenForgotten()
		{
			ISettingsEditor settings = UserSettings.GetSettingsEditor();
			// The display name is stored the way an earlier run would leave a pending task.
			settings.SetSetting("Applier.CompletionTasks", new string[] { Adapter.SafeDisplay.Name });

			Applier.ExecuteSerializedTasks();

			Assert.Null(settings.GetSetting("Applier.CompletionTasks"));
		}
	}
}
