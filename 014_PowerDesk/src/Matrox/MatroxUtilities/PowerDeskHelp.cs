namespace Matrox.MatroxUtilities
{
	using System;
	using System.IO;
	using System.Windows.Forms;
	using Microsoft.Win32;

	/// <summary>
	/// The program's help file: the guide that the installer names in the paths key, beside the
	/// executable.
	/// </summary>
	public class PowerDeskHelp
	{
		public static bool Present
		{
			get
			{
				string path = HelpFile;
				return path != null && File.Exists(path);
			}
		}

		public static void ShowTopic(Control owner, string topic)
		{
			Help.ShowHelp(owner, HelpFile, HelpNavigator.Topic, topic);
		}

		private static string HelpFile
		{
			get
			{
				RegistryKey pathKey = Registry.LocalMachine.OpenSubKey("Software\\Matrox\\PowerDesk\\Version8\\CurrentSettings\\Paths");
				if(pathKey == null)
					return null;

				string basePath = (string)pathKey.GetValue("PowerDeskGuide", null);
				pathKey.Close();
				return basePath == null ? null : Path.Combine(Application.StartupPath, basePath);
			}
		}
	}
}
