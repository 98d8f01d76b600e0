using System;
using System.IO;

namespace Matrox.PowerDesk.Win32Wrapper {
	public partial class Win32Ex {
        /// <summary>
        /// Creates an empty file that other processes may read and write while it is open.
        /// </summary>
        /// <param name="path">Full path of the file to create.</param>
        public static void CreateAccessibleFile(String path) {
            FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            file.Close();
        }
	}
}
