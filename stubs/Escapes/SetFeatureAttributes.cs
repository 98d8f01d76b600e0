// Simulates the display adapter's driver: what the Set...Attributes escapes share. Their properties
// stage values; Test checks the staged values against the driver without committing them; Apply
// commits them to every output of the mask and forgets them; Reset forgets them. The escapes of
// monitor adjust and video playback leave one follow-up task after an Apply that committed a change,
// for the display it touched.
using System;
using System.Collections;

namespace Matrox.PowerDesk.Escapes
{
	public abstract class SetFeatureAttributes
	{
		private string display;
		private uint handle;
		private int outputs;
		private int featureId;
		private bool sources;

		// attribute name -> staged value
		internal Hashtable Staged = new Hashtable();
		private gcDrvCompletionTask[] completionTasks = new gcDrvCompletionTask[0];

		internal SetFeatureAttributes(string display, uint handle, int outputs, int featureId, bool sources)
		{
			this.display = display;
			this.handle = handle;
			this.outputs = outputs;
			this.featureId = featureId;
			this.sources = sources;
		}

		public bool Test()
		{
			completionTasks = new gcDrvCompletionTask[0];
			lock (FeatureDriver.SyncRoot)
				return Check(FeatureDriver.FromDisplay(display));
		}

		public bool Apply()
		{
			bool applied;
			bool displayChanged = false;
			lock (FeatureDriver.SyncRoot)
			{
				FeatureDriver driver = FeatureDriver.FromDisplay(display);
				applied = Check(driver);
				if (applied)
					foreach (int index in FeatureDriver.Indexes(outputs))
						displayChanged |= Commit(driver, driver.Instance(handle), index);
				completionTasks = applied && Staged.Count > 0 && LeavesCompletionTask
					? new gcDrvCompletionTask[] { new gcDrvCompletionTask() } : new gcDrvCompletionTask[0];
				Staged.Clear();
			}
			if (displayChanged)
				Devices.DisplayNotification.Send();
			return applied;
		}

		public bool Reset()
		{
			Staged.Clear();
			return true;
		}

		/// <summary>
		/// The follow-up tasks of the last Test or Apply.
		/// </summary>
		public gcDrvCompletionTask[] CompletionTasks
		{
			get { return completionTasks; }
		}

		/// <summary>
		/// Whether a committed change leaves a follow-up task to the program.
		/// </summary>
		internal virtual bool LeavesCompletionTask
		{
			get { return false; }
		}

		/// <summary>
		/// The handle must be an instance of the feature, the mask a set of its sources or
		/// destinations, and every staged value acceptable on every output of the mask.
		/// </summary>
		private bool Check(FeatureDriver driver)
		{
			FeatureInstance instance = driver.Instance(handle);
			if (instance == null || instance.FeatureType != featureId || outputs == 0
				|| (outputs & ~(sources ? instance.Sources : instance.Destinations)) != 0)
				return false;

			foreach (int index in FeatureDriver.Indexes(outputs))
				foreach (DictionaryEntry value in Staged)
					if (!Accepts(driver, index, (string)value.Key, value.Value))
						return false;
			return true;
		}

		internal static bool Between(object value, int first, int last)
		{
			return (int)value >= first && (int)value <= last;
		}

		/// <summary>
		/// Whether the driver takes this value on this output.
		/// </summary>
		internal abstract bool Accepts(FeatureDriver driver, int index, string name, object value);

		/// <summary>
		/// Commits the staged values on one output; returns whether that changed the display mode.
		/// </summary>
		internal virtual bool Commit(FeatureDriver driver, FeatureInstance instance, int index)
		{
			foreach (DictionaryEntry value in Staged)
				instance.Values[index + ":" + value.Key] = value.Value;
			return false;
		}
	}
}
