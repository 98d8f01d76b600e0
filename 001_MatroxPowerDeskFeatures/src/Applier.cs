using System;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using Matrox.PowerDesk.Devices;
using Matrox.PowerDesk.Escapes;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Win32Wrapper;

namespace Matrox.PowerDesk
{
	public delegate void ApplierEventHandler();

	/// <summary>
	/// Commits what the feature and settings objects staged. A target is an IApplicable (its dirty
	/// attribute appliers, then its state applier if dirty), a single IAttributesApplier or
	/// IStateApplier (when dirty), or a settings object of the adapter (ISettingsApplier).
	/// </summary>
	public class Applier
	{
		// Settings name of the completion tasks that were returned by an apply and have not run yet.
		private const string cPendingTasks = "Applier.CompletionTasks";

		private static ResourceManager sStrings = new ResourceManager("Matrox.PowerDesk.Features.Strings", typeof(Applier).Assembly);
		private static int sWorking = 0;
		private static ApplierEventHandler sDone;
		private static object sDoneLock = new object();

		/// <summary>
		/// True while an apply, with its prompt, is in progress.
		/// </summary>
		public static bool Working
		{
			get { return sWorking > 0; }
		}

		/// <summary>
		/// Raised when the apply in progress has ended. A handler runs once: it is removed when the
		/// event is raised.
		/// </summary>
		public static event ApplierEventHandler Done
		{
			add { lock (sDoneLock) sDone += value; }
			remove { lock (sDoneLock) sDone -= value; }
		}

		public static bool Test(object target)
		{
			return Test(target, false);
		}

		/// <summary>
		/// Whether the driver accepts what the target staged; nothing is committed. With showResult,
		/// a refusal is told to the user.
		/// </summary>
		public static bool Test(object target, bool showResult)
		{
			bool result = TestAll(StagedAppliers(new object[] { target }));
			if (!result && showResult)
				MessageBox.Show(sStrings.GetString("Applier.TestFailed.Text"), sStrings.GetString("Applier.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return result;
		}

		public static bool Apply(object target)
		{
			return Apply(null, target);
		}

		/// <summary>
		/// Commits the target without asking. The owner is the sender of the change events.
		/// </summary>
		public static bool Apply(object owner, object target)
		{
			return ApplyAll(owner, new object[] { target }, false);
		}

		public static bool PromptAndApply(object target)
		{
			return PromptAndApply(null, target);
		}

		/// <summary>
		/// Tests the targets, asks the user whether to keep the change, then commits it. When the
		/// driver refuses it or the user does not keep it, the staged values are dropped and false
		/// is returned.
		/// </summary>
		public static bool PromptAndApply(Control owner, params object[] targets)
		{
			return ApplyAll(owner, targets, true);
		}

		/// <summary>
		/// Runs the completion tasks that an earlier run returned but did not finish.
		/// </summary>
		public static void ExecuteSerializedTasks()
		{
			string[] displays = (string[])UserSettings.GetSettingsEditor().GetSetting(cPendingTasks);
			if (displays != null)
				Execute(CompletionTask.FromDisplayNames(displays));
		}

		private static bool ApplyAll(object owner, object[] targets, bool prompt)
		{
			sWorking++;
			try
			{
				ArrayList appliers = StagedAppliers(targets);
				if (appliers.Count == 0)
					return true;

				if (prompt && !(TestAll(appliers) && AskToKeep(owner as Control)))
				{
					foreach (object applier in appliers)
					{
						if (applier is IAttributesApplier)
							((IAttributesApplier)applier).Reset();
						else if (applier is ISettingsApplier)
							((ISettingsApplier)applier).Reset();
						else if (applier is Features.Feature)
							// the requested state goes back to the running one
							((Features.Feature)applier).Activated = ((Features.Feature)applier).Activated;
					}
					return false;
				}

				bool result = true;
				ArrayList tasks = new ArrayList();
				foreach (object applier in appliers)
				{
					CompletionTask[] applierTasks = new CompletionTask[0];
					if (applier is IAttributesApplier)
						result &= ((IAttributesApplier)applier).Apply(out applierTasks);
					else if (applier is IStateApplier)
						result &= ((IStateApplier)applier).Apply(out applierTasks);
					else
						result &= ((ISettingsApplier)applier).Apply(owner);
					tasks.AddRange(applierTasks);
				}
				Execute((CompletionTask[])tasks.ToArray(typeof(CompletionTask)));

				foreach (object target in targets)
					if (target is IFeatureChangeSource)
						((IFeatureChangeSource)target).RaiseChanged(owner, FeatureChanges.ParametersChanged);
				return result;
			}
			finally
			{
				sWorking--;
				if (sWorking == 0)
					RaiseDone();
			}
		}

		/// <summary>
		/// The appliers of the targets that hold a change, attribute appliers before the state
		/// applier of the same feature. Settings objects are always included: applying one that
		/// staged nothing commits nothing.
		/// </summary>
		private static ArrayList StagedAppliers(object[] targets)
		{
			ArrayList appliers = new ArrayList();
			foreach (object target in targets)
			{
				if (target is IApplicable)
				{
					foreach (IAttributesApplier attributes in ((IApplicable)target).AttributesAppliers)
						if (attributes.Dirty)
							appliers.Add(attributes);
					if (((IApplicable)target).StateApplier.Dirty)
						appliers.Add(((IApplicable)target).StateApplier);
				}
				else if (target is IAttributesApplier)
				{
					if (((IAttributesApplier)target).Dirty)
						appliers.Add(target);
				}
				else if (target is IStateApplier)
				{
					if (((IStateApplier)target).Dirty)
						appliers.Add(target);
				}
				else if (((ISettingsApplier)target).Dirty)
					appliers.Add(target);
			}
			return appliers;
		}

		private static bool TestAll(ArrayList appliers)
		{
			bool result = true;
			foreach (object applier in appliers)
			{
				CompletionTask[] tasks;
				if (applier is IAttributesApplier)
					result &= ((IAttributesApplier)applier).Test(out tasks);
				else if (applier is IStateApplier)
					result &= ((IStateApplier)applier).Test(out tasks);
				else
					result &= ((ISettingsApplier)applier).Test();
			}
			return result;
		}

		private static bool AskToKeep(Control owner)
		{
			string text = sStrings.GetString("Applier.Prompt.Text");
			string caption = sStrings.GetString("Applier.Caption");
			return DialogResult.Yes == MessageBox.Show(owner, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Runs the tasks. They are kept in the settings until all of them ran, so that the next
		/// start runs those left when the program ended before.
		/// </summary>
		private static void Execute(CompletionTask[] tasks)
		{
			if (tasks.Length == 0)
				return;
			ISettingsEditor settings = UserSettings.GetSettingsEditor();
			settings.SetSetting(cPendingTasks, CompletionTask.ToDisplayNames(tasks));
			foreach (CompletionTask task in tasks)
				task.Execute();
			settings.DeleteSetting(cPendingTasks);
		}

		private static void RaiseDone()
		{
			ApplierEventHandler done;
			lock (sDoneLock)
			{
				done = sDone;
				sDone = null;
			}
			if (done != null)
				done();
		}
	}

	/// <summary>
	/// Applies a state change after asking the user, as Applier.PromptAndApply does.
	/// </summary>
	public class PromptApplier
	{
		public static bool Apply(IStateApplier stateApplier)
		{
			return Applier.PromptAndApply(stateApplier);
		}
	}

	/// <summary>
	/// A follow-up that the driver leaves to the program after it committed a change, bound to the
	/// display the change was sent to. The driver's task carries nothing more: running it repaints
	/// the desktop, so that it shows the change.
	/// </summary>
	public class CompletionTask
	{
		private string mDisplayName;

		private CompletionTask(string displayName)
		{
			mDisplayName = displayName;
		}

		public static CompletionTask[] FromTaskData(Display display, gcDrvCompletionTask[] tasks)
		{
			string[] displays = new string[tasks == null ? 0 : tasks.Length];
			for (int i = 0; i < displays.Length; i++)
				displays[i] = display.Name;
			return FromDisplayNames(displays);
		}

		internal static CompletionTask[] FromDisplayNames(string[] displays)
		{
			CompletionTask[] tasks = new CompletionTask[displays.Length];
			for (int i = 0; i < displays.Length; i++)
				tasks[i] = new CompletionTask(displays[i]);
			return tasks;
		}

		internal static string[] ToDisplayNames(CompletionTask[] tasks)
		{
			string[] displays = new string[tasks.Length];
			for (int i = 0; i < tasks.Length; i++)
				displays[i] = tasks[i].mDisplayName;
			return displays;
		}

		public void Execute()
		{
			Win32Ex.ForceDesktopRedraw();
		}
	}
}
