/*
 * Loads every file that FindFiles.Find returns for the given directories and pattern as an
 * assembly, then lets callers keep only the assemblies that carry a given assembly-level
 * attribute.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections;
using Matrox.PowerDesk;

class AssemblyLoader
{
	public static Assembly[] LoadAssemblies(DirectoryInfo[] directories, Boolean recursive, String pattern)
	{
		FileInfo[] files = FindFiles.Find(directories, recursive, pattern);
		ArrayList assemblies = new ArrayList();

		foreach(FileInfo file in files)
		{
			// A file that cannot be loaded, such as a native DLL, is skipped, so the result can be
			// shorter than files.
			try
			{				
				Assembly assembly = Assembly.LoadFrom(file.FullName);
				assemblies.Add(assembly);
			}
			catch {}
		}
		return assemblies.ToArray(typeof(Assembly)) as Assembly[];
	}

	public static Assembly[] FilterByAttribute(Assembly[] assemblies, Type attribute)
	{
		ArrayList tools = new ArrayList();

		foreach(Assembly a in assemblies)
		{
			if(a.IsDefined(attribute, false))
				tools.Add(a);
		}

		return tools.ToArray(typeof(Assembly)) as Assembly[];
	}	
}
