namespace Matrox.PowerDesk
{
	using System;
	using System.IO;
	using System.Collections;

	public class FindFiles
	{
		/// <summary>
		/// Returns the files matching the pattern in each directory, and in their subdirectories when
		/// recursive is true.
		/// </summary>
		public static FileInfo[] Find(DirectoryInfo[] directories, Boolean recursive, String pattern)
		{
			ArrayList files = new ArrayList();
			SearchOption option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;

			foreach(DirectoryInfo directory in directories)
				files.AddRange(directory.GetFiles(pattern, option));

			return files.ToArray(typeof(FileInfo)) as FileInfo[];
		}
	}
}
