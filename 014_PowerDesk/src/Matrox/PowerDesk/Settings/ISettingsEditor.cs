namespace Matrox.PowerDesk.Settings
{
	using System;

	public interface ISettingsReader
	{
		/// <summary>
		/// The value saved under the name, with the type it was saved with; null when absent.
		/// </summary>
		object GetSetting(string name);

		/// <summary>
		/// The value saved under the name, or defaultValue when absent.
		/// </summary>
		object GetSetting(string name, object defaultValue);
	}

	public interface ISettingsEditor : ISettingsReader
	{
		void SetSetting(string name, object value);

		void DeleteSetting(string name);

		/// <summary>
		/// The names that start with the prefix, as a copy that stays valid while settings are
		/// deleted.
		/// </summary>
		string[] GetSettingNames(string prefix);
	}
}
