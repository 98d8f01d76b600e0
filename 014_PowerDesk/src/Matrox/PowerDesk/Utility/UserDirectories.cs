namespace Matrox.PowerDesk.Utility
{
	using System;
	using System.IO;

	public class UserDirectories
	{
		/// <summary>
		/// The user's folder for the program's files, created when absent. It is the program's
		/// registry key path below the user's application data folder.
		/// </summary>
		public static DirectoryInfo CurrentPowerDesk
		{
			get
			{
				string programPath = Matrox.PowerDesk.Settings.UserSettings.ProgramKey.Substring("Software\\".Length).Replace('\\', Path.DirectorySeparatorChar);
				DirectoryInfo directory = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), programPath));

				if(!directory.Exists)
					directory.Create();
				return directory;
			}
		}
	}
}
