namespace Matrox.PowerDesk.Plugins
{
	using System;
	using System.Reflection;
	using Matrox.PowerDesk.PlugIns;

	/// <summary>
	/// Finds plug-in types; the search itself is PlugInActivator's.
	/// </summary>
	public class PluginFinder
	{
		public static Type[] GetTypesByInterface(Assembly[] assemblies, Type requiredInterface)
		{
			return PlugInActivator.GetTypesByInterface(assemblies, requiredInterface);
		}
	}

	/// <summary>
	/// Hands out the one instance per plug-in type that PlugInActivator keeps for the whole program.
	/// </summary>
	public class PluginInstances
	{
		public static Object[] GetPlugins(Type[] types)
		{
			return PlugInActivator.Activate(types);
		}

		public static Object GetPlugin(Type type)
		{
			return PlugInActivator.Activate(type);
		}
	}
}
