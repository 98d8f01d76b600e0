namespace Matrox.PowerDesk.Settings
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using Microsoft.Win32;

	/// <summary>
	/// Settings of the current user.
	/// </summary>
	public class UserSettings
	{
		// The program's registry key.
		internal const string ProgramKey = "Software\\Matrox\\PowerDesk\\Version8";

		public static ISettingsEditor GetSettingsEditor()
		{
			return new RegistrySettingsEditor(Registry.CurrentUser, "Settings");
		}
	}

	/// <summary>
	/// Settings shared by the program's parts (the saved merge order, the set-up tasks processed),
	/// kept where the user who runs the program can write them: the current user's hive, apart from
	/// the UserSettings values. What the installer writes stays under the local machine key.
	/// </summary>
	public class UserSharedSettings
	{
		public static ISettingsEditor GetSettingsEditor()
		{
			return new RegistrySettingsEditor(Registry.CurrentUser, "SharedSettings");
		}
	}

	/// <summary>
	/// Keeps each setting as a value of the given key below the program's registry key. Numbers
	/// and strings are kept as registry numbers and strings; every other value is kept serialized in a
	/// binary value, so it is read back with the type it was saved with.
	/// </summary>
	internal class RegistrySettingsEditor : ISettingsEditor
	{
		private readonly string mSettingsKey;

		private RegistryKey mRoot;

		public RegistrySettingsEditor(RegistryKey root, string settingsKey)
		{
			mRoot = root;
			mSettingsKey = UserSettings.ProgramKey + "\\" + settingsKey;
		}

		public object GetSetting(string name)
		{
			return GetSetting(name, null);
		}

		public object GetSetting(string name, object defaultValue)
		{
			RegistryKey key = mRoot.OpenSubKey(mSettingsKey);
			if(key == null)
				return defaultValue;

			object value = key.GetValue(name);
			key.Close();

			if(value == null)
				return defaultValue;
			if(value is byte[])
				return new BinaryFormatter().Deserialize(new MemoryStream((byte[])value));
			return value;
		}

		public void SetSetting(string name, object value)
		{
			RegistryKey key = mRoot.CreateSubKey(mSettingsKey);

			if(value is int || value is string)
				key.SetValue(name, value);
			else
			{
				MemoryStream stream = new MemoryStream();
				new BinaryFormatter().Serialize(stream, value);
				key.SetValue(name, stream.ToArray(), RegistryValueKind.Binary);
			}
			key.Close();
		}

		public void DeleteSetting(string name)
		{
			RegistryKey key = mRoot.OpenSubKey(mSettingsKey, true);
			if(key == null)
				return;

			key.DeleteValue(name, false);
			key.Close();
		}

		public string[] GetSettingNames(string prefix)
		{
			ArrayList names = new ArrayList();
			RegistryKey key = mRoot.OpenSubKey(mSettingsKey);

			if(key != null)
			{
				foreach(string name in key.GetValueNames())
				{
					if(name.StartsWith(prefix))
						names.Add(name);
				}
				key.Close();
			}
			return names.ToArray(typeof(string)) as string[];
		}
	}
}
