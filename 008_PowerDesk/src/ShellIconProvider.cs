/*
 * Wraps shell calls that return icons: GetFileIcon asks the shell for the small or large icon tied
 * to a file extension, and GetStockIcon extracts an icon by index from Shell32.dll.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

public class ShellIconProvider
{
	public static Icon GetFileIcon(string extension, bool bSmall)
	{
		NativeShell.ShellFileInfo shellFileInfo = new NativeShell.ShellFileInfo(true);
		// UseFileAttributes lets the shell answer from the name alone, so the extension need not
		// belong to an existing file; SmallIcon requests the small size instead of the default
		// large one.
		NativeShell.ShellGetFileInfoOptions shellFileInfoFlags = NativeShell.ShellGetFileInfoOptions.Icon | NativeShell.ShellGetFileInfoOptions.UseFileAttributes;
		if (bSmall)
		{
			shellFileInfoFlags |= NativeShell.ShellGetFileInfoOptions.SmallIcon;
		}
		NativeShell.SHGetFileInfo(extension, 0x100, out shellFileInfo, (uint) System.Runtime.InteropServices.Marshal.SizeOf(shellFileInfo), shellFileInfoFlags);
		// The returned Icon owns a copy of the shell's icon, and the shell's handle is destroyed
		// here.
		Icon icon = (Icon) System.Drawing.Icon.FromHandle(shellFileInfo.hIcon).Clone();
		DestroyIcon(shellFileInfo.hIcon);
		return icon;
	}

	[DllImport("user32.dll", SetLastError = true)]
	private static extern bool DestroyIcon(IntPtr hIcon);

	public static Icon GetStockIcon(int index)
	{
		// Unlike GetFileIcon, this wraps the returned handle directly, with no clone and no
		// DestroyIcon call.
		IntPtr icon = NativeShell.ExtractIcon(StringPointerHelper.ToPointer(string.Empty), "Shell32.dll", index);

		return System.Drawing.Icon.FromHandle(icon);
	}
}
