/*
 * Checks HookMgr in two ways. A new manager must read back the window-feature settings that
 * another manager saved to the current user's registry. The hook must be installed only while at
 * least one feature is enabled. Both tests delete the feature key before and after, so each starts
 * from defaults and leaves nothing behind.
 */
using System;
using Matrox.PowerDesk.Hooks;
using Microsoft.Win32;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	public class HooksTests
	{
		private const string FeaturesKey = "Software\\Matrox\\PowerDesk\\Version8\\WindowFeatures\\FeatureData";

		[Fact]
		public void TheSixFeaturesAreReadBackAsSaved()
		{
			// With false as the second argument, DeleteSubKeyTree does not throw when the key is
			// already missing.
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			try
			{
				HookMgr saved = new HookMgr();
				saved.MaxViewFeature.Enabled = true;
				saved.MaxViewFeature.Policy = MaxView.MaxViewPolicy.DisplayOnManualDisplay;
				saved.MaxViewFeature.Display = 2;
				saved.MaxViewFeature.Output = 1;
				saved.MaxViewFeature.ProcessControl = true;
				saved.CenterDialogFeature.Policy = CenterDialog.CenterDialog_Policy.CENTERDIALOG_POLICY_LAST_USED_MONITOR;
				saved.CenterDialogFeature.Display = 2;
				saved.OpenApplicationOnDisplayFeature.Output = 2;
				saved.WindowShadeFeature.Enabled = true;
				saved.SnapToWindowFeature.Threshold = 25;
				saved.WndSaveRestorePosFeature.AddExcludeWindow("Calculator");
				saved.SaveAllToRegistry();

				// A fresh manager is expected to load the saved values on construction.
				HookMgr read = new HookMgr();

				Assert.True(read.MaxViewFeature.Enabled);
				Assert.Equal(MaxView.MaxViewPolicy.DisplayOnManualDisplay, read.MaxViewFeature.Policy);
				Assert.Equal(2, read.MaxViewFeature.Display);
				Assert.Equal(1, read.MaxViewFeature.Output);
				Assert.True(read.MaxViewFeature.ProcessControl);
				Assert.Equal(CenterDialog.CenterDialog_Policy.CENTERDIALOG_POLICY_LAST_USED_MONITOR, read.CenterDialogFeature.Policy);
				Assert.Equal(2, read.CenterDialogFeature.Display);
				Assert.Equal(2, read.OpenApplicationOnDisplayFeature.Output);
				Assert.True(read.WindowShadeFeature.Enabled);
				// CenterDialog was never enabled, so it must still read as disabled even though
				// its policy and display were saved.
				Assert.False(read.CenterDialogFeature.Enabled);
				Assert.Equal(25, read.SnapToWindowFeature.Threshold);
				Assert.Equal(new string[] { "Calculator" }, read.WndSaveRestorePosFeature.ApplicationExcludeList);
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			}
		}

		[Fact]
		public void HooksAreInstalledWhileAFeatureIsEnabled()
		{
			Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			try
			{
				HookMgr manager = new HookMgr();
				IStartable startable = manager;
				Assert.True(startable.Start());
				// Start alone installs no hook while every feature is still disabled.
				Assert.False(manager.HookInstalled);

				manager.SnapToWindowFeature.Enabled = true;
				manager.MaxViewFeature.Enabled = true;
				// UpdateHooks runs after each change to Enabled; the assertions check
				// HookInstalled only after it.
				manager.UpdateHooks();
				Assert.True(manager.HookInstalled);

				manager.SnapToWindowFeature.Enabled = false;
				manager.UpdateHooks();
				// MaxView is still enabled, so the hook must stay.
				Assert.True(manager.HookInstalled);

				manager.MaxViewFeature.Enabled = false;
				manager.UpdateHooks();
				Assert.False(manager.HookInstalled);
				startable.Stop();
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(FeaturesKey, false);
			}
		}
	}
}
