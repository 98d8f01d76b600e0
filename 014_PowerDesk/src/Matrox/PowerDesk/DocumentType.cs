namespace Matrox.PowerDesk
{
	using System;
	using System.Diagnostics;
	using System.IO;
	using Microsoft.Win32;

	/// <summary>
	/// Documents and web addresses opened by the system's shell.
	/// </summary>
	public class DocumentType
	{
		/// <summary>
		/// True when the shell has a program for the file's extension or the address's scheme.
		/// </summary>
		public static bool IsTypeRegistered(string pathOrUrl)
		{
			int schemeEnd = pathOrUrl.IndexOf("://");
			string type = schemeEnd > 1 ? pathOrUrl.Substring(0, schemeEnd) : Path.GetExtension(pathOrUrl);
			if(type.Length == 0)
				return false;

			// Outside Windows the desktop's opener takes every type.
			if(Environment.OSVersion.Platform == PlatformID.Unix)
			{
				foreach(string directory in Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator))
				{
					if(File.Exists(Path.Combine(directory, "xdg-open")))
						return true;
				}
				return false;
			}

			RegistryKey key = Registry.ClassesRoot.OpenSubKey(type);
			if(key == null)
				return false;
			key.Close();
			return true;
		}

		/// <summary>
		/// Opens the document or address; false when it could not be opened.
		/// </summary>
		public static bool Open(string pathOrUrl)
		{
			try
			{
				// Outside Windows the desktop's opener starts the program for the type; a local
				// document's path gets this system's separators.
				if(Environment.OSVersion.Platform == PlatformID.Unix)
					Process.Start("xdg-open", "\"" + (pathOrUrl.IndexOf("://") > 1 ? pathOrUrl : pathOrUrl.Replace('\\', '/')) + "\"");
				else
					Process.Start(pathOrUrl);
				return true;
			}
			catch(Exception e)
			{
				Log.WriteException(e);
				return false;
			}
		}
	}
}
