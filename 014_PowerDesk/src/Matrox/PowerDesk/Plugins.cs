/*
 * Finds plug-in assemblies. It searches the executable's directory recursively for *.dll files and
 * keeps those that load, carry PowerDeskRequiredVersionAttribute, and ask for a version no higher
 * than the calling assembly's.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace Matrox.PowerDesk
{
	public class PowerDeskPlugins
	{
		public static DirectoryInfo[] PluginsDirectories
		{
			get
			{
				return new DirectoryInfo[] {new FileInfo(Application.ExecutablePath).Directory};
			}
		}

		public static Assembly[] Plugins
		{
			get { return Find(PluginsDirectories); }
		}

		private static Assembly[] Find(DirectoryInfo[] searchDirectories)
		{
			Assembly[] assemblies = AssemblyLoader.LoadAssemblies(searchDirectories, true, "*.dll");
			
			if(assemblies.Length == 0)
				return new Assembly[] {};

			Assembly[] matchingAssemblies = AssemblyLoader.FilterByAttribute(assemblies, typeof(PowerDeskRequiredVersionAttribute) );
			ArrayList tools = new ArrayList();

			if(matchingAssemblies.Length > 0)
			{
				Version callersVersion = Assembly.GetCallingAssembly().GetName().Version;
                foreach(Assembly a in matchingAssemblies)
				{
					object[] atts = a.GetCustomAttributes(typeof(PowerDeskRequiredVersionAttribute), false );
					foreach(PowerDeskRequiredVersionAttribute att in atts)
					{				
						if(callersVersion >= att.Version) 
							tools.Add(a);
					}
				}
			}

			return tools.ToArray(typeof(Assembly)) as Assembly[];
		}
	}

	public interface ICommandLine
	{
		void ParseCommandLine(string[] args);
	}

	public interface IStartable
	{
		bool Initialize();
		bool Start();
		void Stop();
	}	
}
