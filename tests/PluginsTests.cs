/*
 * Runs the program's plug-ins the way the start would, mostly creating each one by interface
 * through PlugIn, which first checks its library's version tag, and activating hotkey items
 * directly. Answer runs an activation while a 100 ms timer hands every open form to a handler, so
 * selection windows, save dialogs and questions are filled in and confirmed on the loop that shows
 * them. Results are read back from the driver-facing objects, saved files, settings and display
 * modes. Tests that change the desktop, zoom, registry or settings put the earlier state back in
 * finally blocks or Dispose. The other test classes share Adapter, RegisterProgramChannel, Answer,
 * KeepSelecting and PointAtFirstOutput.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.DrvNotify;
using Matrox.PowerDesk.Features;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.PlugIns;
using Matrox.PowerDesk.Settings;
using Microsoft.Samples.Runtime.Remoting.Channels.Pipe;
using Microsoft.Win32;
using Xunit;
using static Matrox.PowerDesk.Tests.PluginsTests;

namespace Matrox.PowerDesk.Tests
{
	// The four plug-ins as the start finds them, run as a user would: each window an item opens is
	// answered from a timer on the item's own message loop.
	public class PluginsTests
	{
		/// <summary>
		/// The first compatible attached adapter.
		/// </summary>
		internal static AttachedAdapter Adapter
		{
			get { return AttachedAdapter.AllPowerDeskCompatibleAttachedAdapters[0]; }
		}

		// A plug-in as the start gets it: by interface, from a library that carries the plug-in tag.
		private static object PlugIn(string assembly, Type kind, string name)
		{
			// Loads the library by assembly name; the Assert fails if the library lacks the tag.
			Assembly library = Assembly.Load(assembly);
			Assert.True(library.IsDefined(typeof(PowerDeskRequiredVersionAttribute), false));
			// Single throws unless exactly one type matches the interface (and the name, when one
			// is given); passing true lets a non-public constructor be used.
			return Activator.CreateInstance(PlugInActivator.GetTypesByInterface(new Assembly[] { library }, kind).Single(t => name == null || t.Name == name), true);
		}

		internal static IHotkeysItem Item(string assembly, string item)
		{
			// Each call creates a new plug-in instance and picks the item with the matching
			// descriptor; Single throws if none or several match.
			return ((IHotkeysPlugIn)PlugIn(assembly, typeof(IHotkeysPlugIn), null)).Items.Single(i => i.ItemDescriptor == item);
		}

		private static IStartable Startable(string name)
		{
			return (IStartable)PlugIn("MatroxPowerDeskSetupTasks", typeof(IStartable), name);
		}

		// The channel the program's start registers, over which plug-in instances are handed out.
		internal static IChannel RegisterProgramChannel()
		{
			IDictionary properties = new Hashtable();
			// The pipe name ends with the current user's name, so each user's name differs;
			// callers unregister the channel in Dispose or finally.
			properties["pipe"] = "Matrox.PowerDesk.IPCPipe." + Environment.UserName;
			properties["securityDescriptor"] = IntPtr.Zero;
			IChannel channel = new PipeChannel(properties, null, null);
			ChannelServices.RegisterChannel(channel);
			return channel;
		}

		// Runs the action while a timer answers each window it opens.
		internal static void Answer(Action<Form> answer, Action action)
		{
			using (Timer timer = new Timer())
			{
				// Each tick hands every open form to the answer, including forms it has already
				// seen, so an answer has to leave forms it does not recognise alone.
				timer.Interval = 100;
				timer.Tick += delegate
				{
					// Copied first, because an answer can close forms during the loop.
					foreach (Form form in new ArrayList(Application.OpenForms))
						answer(form);
				};
				timer.Start();
				// The action runs on this thread, so the timer ticks only while a modal loop or
				// other message pumping runs inside it; the timer is disposed when the action
				// returns.
				action();
			}
		}

		// Keeps the change when asked (and closes an error box, so that a failure does not wait for a
		// person), and drags the given area in the area selection window.
		internal static Action<Form> KeepSelecting(Rectangle area)
		{
			return delegate(Form form)
			{
				if (form is FormDesktopAreaSelection)
				{
					// Drags through the protected mouse handlers from the area's top-left to its
					// bottom-right; with Rectangle.Empty all three events land on 0,0.
					Mouse(form, "OnMouseDown", area.Location);
					Mouse(form, "OnMouseMove", new Point(area.Right, area.Bottom));
					Mouse(form, "OnMouseUp", new Point(area.Right, area.Bottom));
				}
				// Clicks the first button reading Yes or OK, if there is one.
				Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK");
				if (yes != null)
					yes.PerformClick();
			};
		}

		private static void Mouse(Form form, string handler, Point location)
		{
			// Finds the protected handler by name and calls it with a single left-button click at
			// the location.
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new MouseEventArgs(MouseButtons.Left, 1, location.X, location.Y, 0) });
		}

		internal static void PointAtFirstOutput()
		{
			Rectangle area = AttachedOutput.FromAdapter(Adapter, 0).Area;
			// Centres the cursor on output 0; an area at 0,0 of 1024 by 768 puts it at 512,384.
			Cursor.Position = new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
		}

		private static string PixelTouchState()
		{
			PixelTouchDualHead[] running = PixelTouchDualHead.GetAllRunningInstances();
			// Gives "Off" when no instance runs; otherwise the first instance's zoom factor as
			// text.
			return running.Length == 0 ? "Off" : running[0].CurrentZoomFactor.ToString();
		}

		[Fact]
		public void ThePixelTouchZoomHotkeyStepsOffTimesTwoTimesFourOff()
		{
			IHotkeysItem item = Item("PixelTouch", "ZoomFactor");
			PointAtFirstOutput();

			// Starting from Off, the state is recorded after each of three activations.
			string[] steps = new string[3];
			for (int i = 0; i < steps.Length; i++)
			{
				Answer(KeepSelecting(Rectangle.Empty), item.Activate);
				steps[i] = PixelTouchState();
			}

			Assert.Equal(new string[] { "ZoomX2", "ZoomX4", "Off" }, steps);
		}

		[Fact]
		public void ThePixelTouchPanningHotkeyCyclesTheStyleWhileOn()
		{
			IHotkeysItem item = Item("PixelTouch", "PanningStyle");
			PointAtFirstOutput();
			IPixelTouch pixelTouch = PixelTouchSingleton.GetInstance(AttachedOutput.FromAdapter(Adapter, 0));
			pixelTouch.PanningStyle = PixelTouchPanningStyle.Continuous;
			// Pixel touch is turned on with Continuous panning before the hotkey runs, and turned
			// off again in finally.
			pixelTouch.Active = true;
			Applier.Apply(pixelTouch);
			try
			{
				PixelTouchPanningStyle[] steps = new PixelTouchPanningStyle[3];
				for (int i = 0; i < steps.Length; i++)
				{
					Answer(KeepSelecting(Rectangle.Empty), item.Activate);
					PixelTouchDualHead running = PixelTouchDualHead.GetAllRunningInstances()[0];
					// Reads the style from the running instance's destination through a new
					// PixelTouch built on its handle.
					steps[i] = new PixelTouch(Adapter, running.Handle).GetDestinationAttributes(running.Destination).PanningStyle;
				}

				// From Continuous, three presses give TimeDelayed, OnTheEdge and then Continuous
				// again, so the cycle has three styles.
				Assert.Equal(new PixelTouchPanningStyle[] { PixelTouchPanningStyle.TimeDelayed, PixelTouchPanningStyle.OnTheEdge, PixelTouchPanningStyle.Continuous }, steps);
			}
			finally
			{
				pixelTouch.Active = false;
				Applier.Apply(pixelTouch);
			}
		}

		[Fact]
		public void AScreenAreaIsSavedInTheChosenFormatAndFolderWhichTheNextCaptureReuses()
		{
			// A fresh folder under the temp path for each run, deleted with its files in finally.
			string folder = Path.Combine(Path.GetTempPath(), "capture" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			ISettingsEditor settings = UserSettings.GetSettingsEditor();
			IHotkeysItem item = Item("MatroxPowerDeskCapture", "ToFile");
			try
			{
				// The first capture names the folder and picks PNG, the fifth type; the second
				// gives only a file name.
				Answer(SavingAs(new Rectangle(5, 5, 40, 30), Path.Combine(folder, "first"), 4), item.Activate);
				Answer(SavingAs(new Rectangle(5, 5, 40, 30), "second", -1), item.Activate);

				foreach (string name in new string[] { "first.png", "second.png" })
					using (Image image = Image.FromFile(Path.Combine(folder, name)))
					{
						Assert.Equal(ImageFormat.Png, image.RawFormat);
						Assert.Equal(new Size(40, 30), image.Size);
					}
			}
			finally
			{
				// Removes what the dialog kept between the captures, so the temp folder and the
				// PNG choice do not reach later runs.
				settings.DeleteSetting("ScreenCapture.SaveDialog.FilterIndex");
				settings.DeleteSetting("ScreenCapture.InitialDirectory");
				Directory.Delete(folder, true);
			}
		}

		// Selects the area, then types the file name in the save dialog and, unless -1, picks a type.
		private static Action<Form> SavingAs(Rectangle area, string fileName, int type)
		{
			Action<Form> select = KeepSelecting(area);
			return delegate(Form form)
			{
				select(form);
				Button save = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
				if (save != null)
				{
					// The exact-type filter leaves out classes derived from ComboBox; the type
					// list is the box with five entries and the name box is the other one, and
					// Single throws unless exactly those two are found.
					ComboBox[] boxes = form.Controls.OfType<ComboBox>().Where(b => b.GetType() == typeof(ComboBox)).ToArray();
					ComboBox types = boxes.Single(b => b.Items.Count == 5);
					if (type >= 0)
						types.SelectedIndex = type;
					boxes.Single(b => b != types).Text = fileName;
					save.PerformClick();
				}
			};
		}

		[Fact]
		public void AScreenAreaIsCopiedToTheClipboard()
		{
			Answer(KeepSelecting(new Rectangle(0, 0, 32, 16)), Item("MatroxPowerDeskCapture", "ToClip").Activate);

			// Mono offers the picture to the other X programs but reads none back: the test looks at
			// what its X11 driver offers.
			Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
			// Clipboard is a private static field of the driver, and image_source is a field of
			// its value; both are read by reflection.
			object offered = x11.GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			Image image = (Image)offered.GetType().GetField("image_source", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(offered);
			Assert.Equal(new Size(32, 16), image.Size);
		}

		[Fact]
		public void TheSetupTasksOfTheRegistryAreAppliedOnce()
		{
			const string cTasks = "Software\\Matrox\\PowerDesk\\Version8\\SetupTasks";
			ISettingsEditor shared = UserSharedSettings.GetSettingsEditor();
			Devices.AttachedDisplay display = Adapter.Displays[0].AttachedDisplay;
			Size original = display.Mode.Size;
			IStartable startable = Startable("SetupTaskStartable");
			try
			{
				using (RegistryKey tasks = Registry.LocalMachine.CreateSubKey(cTasks))
				{
					// A RequestCount one above the processed count marks one pending request; a
					// processed count of 3 gives 4, and a missing setting counts as 0.
					tasks.SetValue("RequestCount", 1 + (int)shared.GetSetting("SetupTasksProcessedCount", 0));
					// Width goes in the high 16 bits and height in the low 16: 800 << 16 | 600 =
					// 52429400.
					tasks.SetValue("AttachPrimaryDisplays", 800 << 16 | 600);
				}

				// The first Initialize applies the task, setting the mode to 800 by 600.
				startable.Initialize();
				Assert.Equal(new Size(800, 600), display.Mode.Size);

				display.ChangeMode(new ModeChange(original, 32));
				// After the mode is put back, a second Initialize does not apply the task again,
				// and the mode stays at original.
				startable.Initialize();
				Assert.Equal(original, display.Mode.Size);
			}
			finally
			{
				Registry.LocalMachine.DeleteSubKeyTree(cTasks, false);
				shared.DeleteSetting("SetupTasksProcessedCount");
				display.ChangeMode(new ModeChange(original, 32));
			}
		}

		[Fact]
		public void TasksSavedByAnEarlierRunAreReplayedBeforeThePlugInsStart()
		{
			ISettingsEditor settings = UserSettings.GetSettingsEditor();
			// One saved task naming the adapter's safe display; the assert checks that Initialize
			// removes the setting.
			settings.SetSetting("Applier.CompletionTasks", new string[] { Adapter.SafeDisplay.Name });

			Startable("SerializedTaskRunner").Initialize();

			Assert.Null(settings.GetSetting("Applier.CompletionTasks"));
		}

		[Fact]
		public void TheCompletionTasksTheDriverLeavesAreRun()
		{
			IChannel channel = RegisterProgramChannel();
			Form window = new Form();
			DriverNotify driver = (DriverNotify)PlugInActivator.Activate(typeof(DriverNotify));
			int requested = 0;
			// Records the number of tasks in the last request only.
			DriverNotify.ProcessCompletionTask count = delegate(object sender, CompletionTaskEventArgs e) { requested = e.CompletionTasks.Length; };
			Devices.IPowerDeskCompatibleAdapterSettings settings = Devices.PowerDeskCompatibleAdapterSettings.FromAdapter(Adapter);
			Devices.DesktopMode mode = settings.DesktopMode;
			MonitorAdjuster monitor = new MonitorAdjuster(null, AttachedOutput.FromAdapter(Adapter, 0));
			int refresh = monitor.RefreshRate;
			try
			{
				Startable("CompletionTaskRunner").Start();
				driver.CompletionTaskProcessingRequested += count;
				int paints = 0;
				window.Paint += delegate { paints++; };
				window.Show();
				// Pumps messages in five passes about 50 ms apart, so paints and driver
				// notifications reach this thread.
				Action pump = delegate
				{
					for (int i = 0; i < 5; i++, System.Threading.Thread.Sleep(50))
						Application.DoEvents();
				};
				pump();

				// After a desktop change the driver asks for one task per display of the new
				// desktop; each repaints the desktop.
				paints = 0;
				// Merge2 makes a one-display desktop, and the assert expects exactly one requested
				// task.
				settings.DesktopMode = Devices.DesktopMode.Merge2;
				Applier.Apply(settings);
				pump();
				Assert.Equal(1, requested);
				Assert.True(paints > 0);

				// A new refresh rate leaves one task, which the apply runs and then forgets.
				paints = 0;
				// Setting the rate applies it at once; pumping lets the task run.
				monitor.RefreshRate = refresh + 5;
				pump();
				Assert.True(paints > 0);
				Assert.Null(UserSettings.GetSettingsEditor().GetSetting("Applier.CompletionTasks"));
			}
			finally
			{
				// Undoes the changes in reverse, then closes the window and unregisters the
				// channel.
				driver.CompletionTaskProcessingRequested -= count;
				monitor.RefreshRate = refresh;
				settings.DesktopMode = mode;
				Applier.Apply(settings);
				window.Dispose();
				ChannelServices.UnregisterChannel(channel);
			}
		}
	}

	// Zoom shows the first output on the second, which the desktop must leave free for features.
	public class ZoomPlugInTests : IDisposable
	{
		/// <summary>
		/// Read when the instance is created, before the constructor saves the mode that Dispose
		/// restores.
		/// </summary>
		private Devices.IPowerDeskCompatibleAdapterSettings mSettings = Devices.PowerDeskCompatibleAdapterSettings.FromAdapter(Adapter);
		private Devices.DesktopMode mDesktopMode;

		public ZoomPlugInTests()
		{
			mDesktopMode = mSettings.DesktopMode;
			// xUnit creates a new instance for each test, so each test starts in this mode and
			// Dispose puts the earlier one back.
			mSettings.DesktopMode = Devices.DesktopMode.SingleFeaturesOnSecond;
			Applier.Apply(mSettings);
			PointAtFirstOutput();
		}

		public void Dispose()
		{
			mSettings.DesktopMode = mDesktopMode;
			Applier.Apply(mSettings);
		}

		private static IZoomDualHead DriverZoom
		{
			get { return ZoomDualHead.GetSafeInstance(Adapter); }
		}

		[Fact]
		public void TheZoomHotkeysZoomOnTheSelectedAreaAndSwitchZoomOff()
		{
			// A click without a drag cancels the selection: no question, zoom stays off.
			Answer(KeepSelecting(new Rectangle(30, 30, 0, 0)), Item("Zoom", "Enable").Activate);
			Assert.False(DriverZoom.Active);

			// The selection is held to 4:3: a drag 100 wide gives an area 75 high.
			Answer(KeepSelecting(new Rectangle(10, 20, 100, 40)), Item("Zoom", "Enable").Activate);
			Assert.True(DriverZoom.Active);
			// A drag 100 wide gives 100 * 3 / 4 = 75 high, so the 40 that was dragged is replaced.
			Assert.Equal(new Rectangle(10, 20, 100, 75), ((ZoomDualHead)DriverZoom).SourceRect);

			Answer(KeepSelecting(Rectangle.Empty), Item("Zoom", "Disable").Activate);
			Assert.False(DriverZoom.Active);
		}

		[Fact]
		public void TheZoomFilteringHotkeyTogglesFiltering()
		{
			IHotkeysItem item = Item("Zoom", "Filtering");

			// Two presses from the current state; the asserts need one of each filtering type.
			ZoomFilteringType[] steps = new ZoomFilteringType[2];
			for (int i = 0; i < steps.Length; i++)
			{
				Answer(KeepSelecting(Rectangle.Empty), item.Activate);
				steps[i] = DriverZoom.DestinationAttributes.FilteringType;
			}

			Assert.NotEqual(steps[0], steps[1]);
			Assert.Contains(ZoomFilteringType.None, steps);
			Assert.Contains(ZoomFilteringType.Bilinear, steps);
		}

		[Fact]
		public void TheZoomPanningHotkeyCyclesThePanningStyle()
		{
			IHotkeysItem item = Item("Zoom", "Panning");
			IZoomDualHead zoom = ZoomDualHeadSingleton.GetInstance(Adapter);
			// Starting from VerticalAndHorizontal, three presses give VerticalOnly, HorizontalOnly
			// and then VerticalAndHorizontal again.
			zoom.SourceAttributes.PanningStyle = ZoomPanningStyle.VerticalAndHorizontal;
			Applier.Apply(zoom);

			ZoomPanningStyle[] steps = new ZoomPanningStyle[3];
			for (int i = 0; i < steps.Length; i++)
			{
				Answer(KeepSelecting(Rectangle.Empty), item.Activate);
				steps[i] = DriverZoom.SourceAttributes.PanningStyle;
			}

			Assert.Equal(new ZoomPanningStyle[] { ZoomPanningStyle.VerticalOnly, ZoomPanningStyle.HorizontalOnly, ZoomPanningStyle.VerticalAndHorizontal }, steps);
		}
	}
}
