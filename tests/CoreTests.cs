/*
 * Covers three areas: plug-in discovery by a required-version attribute, shared plug-in instances,
 * and user settings. For discovery, a library is emitted and saved beside the executable, then the
 * test checks whether discovery lists it. For shared instances, PluginInstances and
 * PlugInActivator must hand out one instance per type over the program's channel. For settings,
 * values must survive a round trip through the settings editor with their type intact. Every
 * setting name carries a fresh GUID, and values are deleted in finally, so runs neither collide
 * nor leave entries behind.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using Matrox.PowerDesk;
using Matrox.PowerDesk.PlugIns;
using Matrox.PowerDesk.Settings;
using Xunit;

namespace Matrox.PowerDesk.Tests
{
	/// <summary>
	/// The shared-instance test expects this to be the only IStartable type in this assembly, so
	/// adding another one here would break that test.
	/// </summary>
	public class CorePlugin : MarshalByRefObject, IStartable
	{
		public bool Initialize() { return true; }
		public bool Start() { return true; }
		public void Stop() { }
	}

	public class CoreTests
	{
		// A library beside the executable, carrying the version attribute with the given version, or none.
		private static string EmitLibrary(string requiredVersion)
		{
			// The "N" format gives 32 hex digits with no dashes, so each theory case and each run
			// writes a file of its own.
			string name = "CoreTestsPlugin" + Guid.NewGuid().ToString("N");
			string folder = new FileInfo(Application.ExecutablePath).DirectoryName;
			// The assembly is built for saving only, into the given folder. The true cases rely on
			// discovery scanning this folder.
			AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, folder);
			if (requiredVersion != null)
				builder.SetCustomAttribute(new CustomAttributeBuilder(typeof(PowerDeskRequiredVersionAttribute).GetConstructor(new Type[] { typeof(string) }), new object[] { requiredVersion }));
			// Save writes the file named for the module, so the module is defined under name +
			// ".dll".
			builder.DefineDynamicModule(name, name + ".dll");
			builder.Save(name + ".dll");
			return Path.Combine(folder, name + ".dll");
		}

		[Theory]
		[InlineData("8.0", true)]
		[InlineData("7.5", true)]
		[InlineData("9.0", false)]
		[InlineData(null, false)]
		public void DiscoveryKeepsOnlyLibrariesTaggedWithAVersionNotAboveTheHost(string requiredVersion, bool kept)
		{
			// The cases imply a host version of at least 8.0 and below 9.0. Libraries asking for
			// 8.0 or 7.5 are kept, one asking for 9.0 is dropped, and a library with no attribute
			// is dropped too.
			string path = EmitLibrary(requiredVersion);
			try
			{
				bool found = false;
				// Only file names are compared, since a loaded assembly's Location need not match
				// the emitted path exactly.
				foreach (Assembly a in PowerDeskPlugins.Plugins)
					found |= Path.GetFileName(a.Location) == Path.GetFileName(path);
				Assert.Equal(kept, found);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void PluginInstancesAndActivatorShareOneInstancePerTypeOverTheChannel()
		{
			// The channel the program's start registers.
			IChannel channel = PluginsTests.RegisterProgramChannel();
			try
			{
				Type[] types = Matrox.PowerDesk.Plugins.PluginFinder.GetTypesByInterface(new Assembly[] { typeof(CorePlugin).Assembly }, typeof(IStartable));
				// The same type is passed twice, and Single then checks that a duplicate yields
				// one instance, not two.
				object[] plugins = Matrox.PowerDesk.Plugins.PluginInstances.GetPlugins(new Type[] { types[0], types[0] });

				Assert.Equal(new Type[] { typeof(CorePlugin) }, types);
				Assert.Single(plugins);
				// PluginInstances.GetPlugin and PlugInActivator.Activate must return the very
				// object GetPlugins made.
				Assert.Same(plugins[0], Matrox.PowerDesk.Plugins.PluginInstances.GetPlugin(typeof(CorePlugin)));
				Assert.Same(plugins[0], PlugInActivator.Activate(typeof(CorePlugin)));
			}
			finally
			{
				ChannelServices.UnregisterChannel(channel);
			}
		}

		public static System.Collections.Generic.IEnumerable<object[]> SettingValues()
		{
			// The values span int, string, bool, byte array, enum and struct, so each kind must
			// come back as its own type.
			yield return new object[] { 42 };
			yield return new object[] { "text" };
			yield return new object[] { true };
			yield return new object[] { new byte[] { 0, 1, 255 } };
			yield return new object[] { FormWindowState.Maximized };
			yield return new object[] { new Rectangle(1, 2, 3, 4) };
		}

		[Theory]
		[MemberData(nameof(SettingValues))]
		public void SettingsReadBackWithTheTypeTheyWereSavedWith(object value)
		{
			string name = "CoreTests." + Guid.NewGuid().ToString("N");
			ISettingsEditor editor = UserSettings.GetSettingsEditor();
			editor.SetSetting(name, value);
			try
			{
				// The value is read through another GetSettingsEditor call, not the editor that
				// wrote it.
				object read = UserSettings.GetSettingsEditor().GetSetting(name, null);
				// IsType wants the exact type. An enum read back as an int, for example, fails
				// here even if its number matches.
				Assert.IsType(value.GetType(), read);
				Assert.Equal(value, read);
			}
			finally
			{
				editor.DeleteSetting(name);
			}
		}

		[Fact]
		public void MissingSettingGivesTheDefault()
		{
			ISettingsReader reader = UserSettings.GetSettingsEditor();
			string name = "CoreTests.Missing." + Guid.NewGuid().ToString("N");

			Assert.Null(reader.GetSetting(name));
			// With a default given, a missing name yields that default (7) rather than null.
			Assert.Equal(7, reader.GetSetting(name, 7));
		}

		[Fact]
		public void SettingNamesCanBeDeletedWhileListed()
		{
			ISettingsEditor editor = UserSettings.GetSettingsEditor();
			string prefix = "CoreTests." + Guid.NewGuid().ToString("N") + ".";
			editor.SetSetting(prefix + "A", 1);
			editor.SetSetting(prefix + "B", 2);

			// Names are deleted while GetSettingNames is being enumerated. The test expects that
			// to complete and leave no names under the prefix.
			foreach (string name in editor.GetSettingNames(prefix))
				editor.DeleteSetting(name);

			Assert.Empty(editor.GetSettingNames(prefix));
		}
	}
}
