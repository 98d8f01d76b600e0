/*
 * Tests the hotkeys manager against a plug-in library that each HotkeysProgram writes beside the
 * executable when it is created and deletes when it is disposed, along with the program channel it
 * registers. Each test starts a manager through the program and takes the items from the library's
 * plug-in instance. It then binds keys to those items and checks the manager's answers, the saved
 * settings and what the system's hotkey registration still allows. Most tests delete all hotkeys
 * and stop the manager in a finally block, so no binding or saved setting carries over into the
 * next test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk.Hooks;
using Matrox.PowerDesk.Hotkeys;
using Matrox.PowerDesk.Settings;
using Matrox.PowerDesk.Win32Wrapper;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	/// <summary>
	/// An item that only counts its activations; Name, Description and ItemDescriptor all return
	/// the descriptor, and SavedHotkey uses that descriptor as the last part of the settings key.
	/// </summary>
	public class HotkeysTestItem : MarshalByRefObject, IHotkeysItem
	{
		private string mDescriptor;
		private int mActivations;

		public HotkeysTestItem(string descriptor) { mDescriptor = descriptor; }
		public string Name { get { return mDescriptor; } }
		public string Description { get { return mDescriptor; } }
		public string ItemDescriptor { get { return mDescriptor; } }
		public IHotkeysItem[] SubItems { get { return new IHotkeysItem[0]; } }
		public int Activations { get { return mActivations; } }
		public void Activate() { mActivations++; }
	}

	// The plug-in the tests give the hotkeys manager; a library beside the executable derives from it.
	public class HotkeysTestPlugIn : MarshalByRefObject, IHotkeysPlugIn
	{
		/// <summary>
		/// The tests index these as items 0 and 1; their descriptors differ, so each has its own
		/// saved-setting key.
		/// </summary>
		private IHotkeysItem[] mItems = { new HotkeysTestItem("First"), new HotkeysTestItem("Second") };

		public string Caption { get { return "Test"; } }
		public string PluginDescriptor { get { return "Test"; } }
		public IHotkeysItem[] Items { get { return mItems; } }
		/// <summary>
		/// Start and Stop do nothing and report success.
		/// </summary>
		public bool Start(IHotkeysManager manager) { return true; }
		public bool Stop() { return true; }
	}

	// The program as its start joins it for the hotkeys manager: the channel and a plug-in library.
	public class HotkeysProgram : IDisposable
	{
		private IChannel mChannel;
		private string mLibrary;

		/// <summary>
		/// Emits a library holding a single public type PlugIn derived from HotkeysTestPlugIn, tags
		/// it with the version attribute and saves it into the executable's folder. The GUID in the
		/// name gives each instance its own file and its own settings keys.
		/// </summary>
		public HotkeysProgram()
		{
			mChannel = PluginsTests.RegisterProgramChannel();

			string name = "HotkeysTestsPlugIn" + Guid.NewGuid().ToString("N");
			string folder = new FileInfo(Application.ExecutablePath).DirectoryName;
			AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, folder);
			// Without this assembly-level attribute the library would lack the tag that
			// ThePartIsAPlugInTheStartFinds checks for on the shipped parts.
			builder.SetCustomAttribute(new CustomAttributeBuilder(typeof(PowerDeskRequiredVersionAttribute).GetConstructor(new Type[] { typeof(string) }), new object[] { "8.0" }));
			TypeBuilder type = builder.DefineDynamicModule(name, name + ".dll").DefineType("PlugIn", TypeAttributes.Public, typeof(HotkeysTestPlugIn));
			// A public parameterless constructor, so the type can be created by reflection.
			type.DefineDefaultConstructor(MethodAttributes.Public);
			type.CreateType();
			// Save writes the file into the folder given to DefineDynamicAssembly; mLibrary keeps
			// the full path for loading and deleting.
			builder.Save(name + ".dll");
			mLibrary = Path.Combine(folder, name + ".dll");
		}

		/// <summary>
		/// Each call makes a fresh manager and calls Initialize and then Start, so a test can stop
		/// one manager and start another to see what the settings kept.
		/// </summary>
		public Hotkeys.Hotkeys Start()
		{
			Hotkeys.Hotkeys manager = new Hotkeys.Hotkeys();
			manager.Initialize();
			manager.Start();
			return manager;
		}

		public IHotkeysItem[] Items
		{
			get
			{
				// Loads the saved library by path and takes the items of whatever instance the
				// shared plug-in lookup returns for its PlugIn type.
				Assembly library = Assembly.LoadFrom(mLibrary);
				return ((IHotkeysPlugIn)Matrox.PowerDesk.Plugins.PluginInstances.GetPlugin(library.GetType("PlugIn"))).Items;
			}
		}

		public object SavedHotkey(int item)
		{
			// The key is built as "HotkeyItem." + library file name + ".Test." + descriptor, e.g.
			// "HotkeyItem.HotkeysTestsPlugIn<guid>.Test.First" for item 0; null means nothing is
			// saved for that item.
			return UserSettings.GetSettingsEditor().GetSetting("HotkeyItem." + Path.GetFileNameWithoutExtension(mLibrary) + ".Test." + Items[item].ItemDescriptor);
		}

		/// <summary>
		/// Runs after the tests' finally blocks have stopped their managers.
		/// </summary>
		public void Dispose()
		{
			ChannelServices.UnregisterChannel(mChannel);
			File.Delete(mLibrary);
		}
	}

	public class HotkeysTests
	{
		/// <summary>
		/// The Keys values are cast to uint unchanged, the same casts used when the tests register
		/// keys with the system directly.
		/// </summary>
		private static HotkeyInfo Key(Keys modifiers, Keys key)
		{
			HotkeyInfo hotkey = new HotkeyInfo();
			hotkey.modifiers = (uint)modifiers;
			hotkey.virtualKey = (uint)key;
			return hotkey;
		}

		[Theory]
		[InlineData(typeof(Hotkeys.Hotkeys))]
		[InlineData(typeof(HookMgr))]
		public void ThePartIsAPlugInTheStartFinds(Type part)
		{
			// Checks both conditions: the part's assembly carries the version tag, and the finder
			// lists the type under IStartable.
			Assert.True(part.Assembly.IsDefined(typeof(PowerDeskRequiredVersionAttribute), false));
			Assert.Contains(part, Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(new Assembly[] { part.Assembly }, typeof(IStartable)));
		}

		[Fact]
		public void AHotkeyIsKeptByOneItemUntilDeleted()
		{
			using (HotkeysProgram program = new HotkeysProgram())
			{
				Hotkeys.Hotkeys manager = program.Start();
				IHotkeysItem[] items = program.Items;
				HotkeyInfo hotkey;
				try
				{
					// Binding the same key to a second item is refused while the first holds it:
					// item 0 keeps the key both in the manager and in the saved settings, and item
					// 1 gets nothing saved.
					manager.SetItemHotkey(Key(Keys.Control | Keys.Alt, Keys.F9), items[0]);
					manager.SetItemHotkey(Key(Keys.Control | Keys.Alt, Keys.F9), items[1]);

					Assert.True(manager.GetItemHotkey(items[0], out hotkey));
					Assert.Equal((uint)Keys.F9, hotkey.virtualKey);
					Assert.NotNull(program.SavedHotkey(0));
					Assert.False(manager.GetItemHotkey(items[1], out hotkey));
					Assert.Null(program.SavedHotkey(1));

					// Once item 0's binding is deleted the key is free, so the same call for item
					// 1 now succeeds.
					manager.DeleteItemHotkey(items[0]);
					manager.SetItemHotkey(Key(Keys.Control | Keys.Alt, Keys.F9), items[1]);

					Assert.False(manager.GetItemHotkey(items[0], out hotkey));
					Assert.Null(program.SavedHotkey(0));
					Assert.True(manager.GetItemHotkey(items[1], out hotkey));

					// An empty HotkeyInfo clears the binding together with its saved setting.
					manager.SetItemHotkey(new HotkeyInfo(), items[1]);
					Assert.False(manager.GetItemHotkey(items[1], out hotkey));
					Assert.Null(program.SavedHotkey(1));
				}
				finally
				{
					manager.DeleteAllHotkeys();
					manager.Stop();
				}
			}
		}

		[Fact]
		public void ResumeFailsWhenAHotkeyWasTakenWhileSuspended()
		{
			using (HotkeysProgram program = new HotkeysProgram())
			{
				Hotkeys.Hotkeys manager = program.Start();
				IHotkeysItem[] items = program.Items;
				HotkeyInfo hotkey;
				try
				{
					manager.SetItemHotkey(Key(Keys.Shift, Keys.F10), items[0]);
					// While suspended, binding item 0's key to item 1 is accepted, unlike in the
					// running case, and Resume then reports failure.
					Assert.True(manager.Suspend());
					manager.SetItemHotkey(Key(Keys.Shift, Keys.F10), items[1]);

					Assert.True(manager.GetItemHotkey(items[1], out hotkey));
					Assert.False(manager.Resume());
				}
				finally
				{
					manager.DeleteAllHotkeys();
					manager.Stop();
				}
			}
		}

		[Fact]
		public void TheOtherHotkeysComeBackWhenOneWasTakenWhileSuspended()
		{
			using (HotkeysProgram program = new HotkeysProgram())
			using (Form other = new Form())
			{
				Hotkeys.Hotkeys manager = program.Start();
				IHotkeysItem[] items = program.Items;
				try
				{
					manager.SetItemHotkey(Key(Keys.Shift, Keys.F10), items[0]);
					manager.SetItemHotkey(Key(Keys.Shift, Keys.F11), items[1]);
					// Suspend frees both keys at the system level, so the other window can
					// register them.
					Assert.True(manager.Suspend());

					// Each item's key in turn is taken by another window; the other item's key is
					// the manager's again after Resume, and free again after Suspend.
					foreach (Keys taken in new Keys[] { Keys.F10, Keys.F11 })
					{
						Keys kept = taken == Keys.F10 ? Keys.F11 : Keys.F10;
						Assert.True(Win32Ex.RegisterHotKey(other.Handle, 1, (uint)Keys.Shift, (uint)taken));
						Assert.False(manager.Resume());
						// First pass: Shift+F10 is taken under id 1, so Resume fails; Shift+F11 is
						// then refused to the other window, and after Suspend it is accepted under
						// id 2.
						Assert.False(Win32Ex.RegisterHotKey(other.Handle, 2, (uint)Keys.Shift, (uint)kept));
						Assert.False(manager.Suspend());
						Assert.True(Win32Ex.RegisterHotKey(other.Handle, 2, (uint)Keys.Shift, (uint)kept));
						// Both ids are released before the next pass so the other key can be
						// taken; the finally repeats this in case an assertion stops the loop
						// midway.
						Win32.UnregisterHotKey(other.Handle, 1);
						Win32.UnregisterHotKey(other.Handle, 2);
					}
					// With no key held by the other window, Resume now succeeds.
					Assert.True(manager.Resume());
				}
				finally
				{
					Win32.UnregisterHotKey(other.Handle, 1);
					Win32.UnregisterHotKey(other.Handle, 2);
					manager.DeleteAllHotkeys();
					manager.Stop();
				}
			}
		}

		[Fact]
		public void SavedHotkeysAreRestoredAfterARestartUntilAllAreDeleted()
		{
			using (HotkeysProgram program = new HotkeysProgram())
			{
				Hotkeys.Hotkeys manager = program.Start();
				IHotkeysItem[] items = program.Items;
				HotkeyInfo hotkey;
				// Stopping without deleting leaves the binding in the saved settings, which the
				// next manager reads back.
				manager.SetItemHotkey(Key(Keys.Control, Keys.F11), items[1]);
				manager.Stop();

				manager = program.Start();
				Assert.True(manager.GetItemHotkey(items[1], out hotkey));
				Assert.Equal((uint)Keys.Control, hotkey.modifiers);
				Assert.Equal((uint)Keys.F11, hotkey.virtualKey);
				// DeleteAllHotkeys also removes the saved binding, so the third manager starts
				// with none.
				manager.DeleteAllHotkeys();
				manager.Stop();

				manager = program.Start();
				Assert.False(manager.GetItemHotkey(items[1], out hotkey));
				manager.Stop();
			}
		}

		[Fact]
		public void AHotkeyMessageToTheDispatchWindowActivatesItsItem()
		{
			using (HotkeysProgram program = new HotkeysProgram())
			{
				Hotkeys.Hotkeys manager = program.Start();
				IHotkeysItem[] items = program.Items;
				try
				{
					manager.SetItemHotkey(Key(Keys.Control, Keys.F12), items[1]);
					Form dispatcher = null;
					// The dispatch window is found by its form name among the open forms.
					foreach (Form form in Application.OpenForms)
						if (form.Name == "HotkeysDispatchForm")
							dispatcher = form;

					// The message carries item 1's hash code as its wParam; the assertions require
					// the dispatch window to resolve that to item 1 and to no other item.
					Message message = Message.Create(dispatcher.Handle, 0x0312, new IntPtr(items[1].GetHashCode()), IntPtr.Zero);
					// Delivered through WindowTarget.OnMessage, so it is handled at once without
					// going through the message loop.
					dispatcher.WindowTarget.OnMessage(ref message);

					Assert.Equal(0, ((HotkeysTestItem)items[0]).Activations);
					Assert.Equal(1, ((HotkeysTestItem)items[1]).Activations);
				}
				finally
				{
					manager.DeleteAllHotkeys();
					manager.Stop();
				}
			}
		}
	}
}
