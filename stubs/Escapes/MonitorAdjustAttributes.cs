// Simulates the display adapter's driver: the adjustments of the monitor on an output (the position
// and size of its picture, its refresh rate, and the customization saved for the current mode). They
// belong to the output, so every monitor adjust instance on it sees the same values.
using System;
using System.Collections;

namespace Matrox.PowerDesk.Escapes
{
	public class SetMonitorAdjustDestinationsAttributes : SetFeatureAttributes
	{
		// Left, top, width and height of the picture in steps from the factory setting, then the
		// refresh rate.
		internal static readonly int[] Factory = { 0, 0, 0, 0, 75 };
		// How far the picture can be moved, shrunk or expanded from the factory setting.
		private const int MaxSteps = 10;

		public SetMonitorAdjustDestinationsAttributes(string display, uint handle, int destFlags)
			: base(display, handle, destFlags, FeatureDriver.MonitorAdjust, false)
		{
		}

		internal override bool LeavesCompletionTask
		{
			get { return true; }
		}

		public bool CustomizationsInUse
		{
			set { Staged["CustomizationsInUse"] = value; }
		}

		public int Refresh
		{
			set { Staged["Refresh"] = value; }
		}

		public bool CurrentModeCustomized
		{
			set { Staged["CurrentModeCustomized"] = value; }
		}

		public int CustomizationCommand
		{
			set { Staged["CustomizationCommand"] = value; }
		}

		public int ImageCommand
		{
			set { Staged["ImageCommand"] = value; }
		}

		internal static int[] Adjustment(FeatureDriver driver, int index)
		{
			return (int[])((int[])driver.OutputValue(index, "Adjustment", Factory)).Clone();
		}

		/// <summary>
		/// The adjustment after one image command: move left 1, right 2, up 3, down 4, shrink
		/// horizontally 5, expand horizontally 6, shrink vertically 7, expand vertically 8.
		/// </summary>
		private static int[] Step(int[] adjustment, int command)
		{
			if (command >= 1 && command <= 8)
				adjustment[(command - 1) / 2] += (command % 2 == 0) ? 1 : -1;
			return adjustment;
		}

		internal override bool Accepts(FeatureDriver driver, int index, string name, object value)
		{
			switch (name)
			{
				case "Refresh":
					return Between(value, 30, 200);
				case "ImageCommand":
					int[] adjustment = Step(Adjustment(driver, index), (int)value);
					for (int i = 0; i < 4; i++)
						if (Math.Abs(adjustment[i]) > MaxSteps)
							return false;
					return Between(value, 0, 8);
				case "CustomizationCommand":
					// none 0, save 1, delete 2, restore 3, reset 4, save snapshot 5, restore
					// snapshot 6: deleting or restoring needs something saved
					if ((int)value == 2 || (int)value == 3)
						return driver.OutputValue(index, "Customization", null) != null;
					if ((int)value == 6)
						return driver.OutputValue(index, "Snapshot", null) != null;
					return Between(value, 0, 6);
			}
			return true;
		}

		internal override bool Commit(FeatureDriver driver, FeatureInstance instance, int index)
		{
			int refresh = Adjustment(driver, index)[4];
			foreach (DictionaryEntry value in Staged)
			{
				int[] adjustment = Adjustment(driver, index);
				switch ((string)value.Key)
				{
					case "Refresh":
						adjustment[4] = (int)value.Value;
						driver.SetOutputValue(index, "Adjustment", adjustment);
						break;
					case "ImageCommand":
						driver.SetOutputValue(index, "Adjustment", Step(adjustment, (int)value.Value));
						break;
					case "CustomizationCommand":
						Customize(driver, index, (int)value.Value);
						break;
					default:
						driver.SetOutputValue(index, (string)value.Key, value.Value);
						break;
				}
			}
			// a new refresh rate is a new display mode
			return Adjustment(driver, index)[4] != refresh;
		}

		private static void Customize(FeatureDriver driver, int index, int command)
		{
			switch (command)
			{
				case 1:
					driver.SetOutputValue(index, "Customization", Adjustment(driver, index));
					driver.SetOutputValue(index, "CurrentModeCustomized", true);
					break;
				case 2:
					driver.SetOutputValue(index, "Customization", null);
					driver.SetOutputValue(index, "CurrentModeCustomized", false);
					break;
				case 3:
					driver.SetOutputValue(index, "Adjustment", driver.OutputValue(index, "Customization", null));
					break;
				case 4:
					driver.SetOutputValue(index, "Adjustment", Factory);
					break;
				case 5:
					driver.SetOutputValue(index, "Snapshot", Adjustment(driver, index));
					break;
				case 6:
					driver.SetOutputValue(index, "Adjustment", driver.OutputValue(index, "Snapshot", null));
					break;
			}
		}
	}

	public class GetMonitorAdjustDestinationAttributes
	{
		private bool customizationsInUse;
		private int refresh;
		private bool currentModeCustomized;

		public GetMonitorAdjustDestinationAttributes(string display, uint handle, int index)
		{
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				customizationsInUse = (bool)driver.OutputValue(index, "CustomizationsInUse", true);
				refresh = SetMonitorAdjustDestinationsAttributes.Adjustment(driver, index)[4];
				currentModeCustomized = (bool)driver.OutputValue(index, "CurrentModeCustomized", false);
			}
		}

		public bool CustomizationsInUse
		{
			get { return customizationsInUse; }
		}

		public int Refresh
		{
			get { return refresh; }
		}

		public bool CurrentModeCustomized
		{
			get { return currentModeCustomized; }
		}

		/// <summary>
		/// The simulated adapter does not prune windows outside the picture.
		/// </summary>
		public bool OutsideWindowsPruning
		{
			get { return false; }
		}

		/// <summary>
		/// Commands are carried out when applied, so none is ever pending.
		/// </summary>
		public int CustomizationCommand
		{
			get { return 0; }
		}

		public int ImageCommand
		{
			get { return 0; }
		}
	}
}
