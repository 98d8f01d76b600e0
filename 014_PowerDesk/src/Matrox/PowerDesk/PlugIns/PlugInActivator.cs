/*
 * Picks plug-in types out of assemblies by attribute or by implemented interface, and turns them
 * into instances. Each assembly overload runs the Type[] overload over a.GetTypes() and
 * concatenates the results, and every input list first goes through ListAlgos.Unique. Activation
 * goes through a remoting singleton of PluginInstances that is registered on first use, so
 * repeated calls for the same type return the object that store already holds.
 */
namespace Matrox.PowerDesk.PlugIns
{
	using System;
	using System.Reflection;
	using System.Collections;
	using System.Runtime.Remoting;
	using Matrox.PowerDesk;

	public class PlugInActivator
	{
		public static Type[] GetTypesByAttribute(Type[] types, Type attribute)
		{
			if(types == null)
				throw new ArgumentNullException("types");

			Type[] temp = ListAlgos.Unique(types) as Type[];

			ArrayList result = new ArrayList();

			foreach(Type t in temp)
			{
				// With inherit set to false, an attribute declared only on a base class does not
				// select the derived type.
				if(t.IsDefined(attribute, false))
					result.Add(t);
			}
		
			return result.ToArray(typeof(Type)) as Type[];
		}

		public static Type[] GetTypesByAttribute(Assembly[] assemblies, Type attribute)
		{
			if(assemblies == null)
				throw new ArgumentNullException("assemblies");

			ArrayList result = new ArrayList();
			Assembly[] temp = ListAlgos.Unique(assemblies) as Assembly[];

			foreach(Assembly a in temp)
				result.AddRange(GetTypesByAttribute(a.GetTypes(), attribute));				

			return result.ToArray(typeof(Type)) as Type[];
		}

		public static Type[] GetTypesByInterface(Type[] types, Type requiredInterface)
		{
			if(types == null)
				throw new ArgumentNullException("types");	

			Type[] temp = ListAlgos.Unique(types) as Type[];

			ArrayList result = new ArrayList();

			foreach (Type t in temp)
			{						
				// GetInterfaces also lists interfaces inherited from base types, and the break
				// keeps a type from being added more than once.
				foreach (Type inter in t.GetInterfaces())
				{
					if (inter.Equals(requiredInterface))
					{
						result.Add(t);
						break;
					}
				}
			}

			return result.ToArray(typeof(Type)) as Type[];
		}

		public static Type[] GetTypesByInterface(Assembly[] assemblies, Type requiredInterface)
		{
			if(assemblies == null)
				throw new ArgumentNullException("assemblies");
			ArrayList result = new ArrayList();
			Assembly[] temp = ListAlgos.Unique(assemblies) as Assembly[];

			foreach(Assembly a in temp)
				result.AddRange(GetTypesByInterface(a.GetTypes(), requiredInterface));		

			return result.ToArray(typeof(Type)) as Type[];
		}

		/// <summary>
		/// Activates a bunch of types and instantiates one of each given type.
		/// </summary>
		public static Object[] Activate(Type[] types)
		{
			if(types == null)
				throw new ArgumentNullException("types");
			
			ArrayList instances = new ArrayList();

			Type[] temp = ListAlgos.Unique(types) as Type[];

			foreach(Type t in temp)
			{
				// A type that cannot be created is left out without error, so the returned array
				// may hold fewer objects than the types given.
				try
				{
					instances.Add(Activate(t));
				}
				catch(Exception)
				{					
				}
			}
			return instances.ToArray();
		}

		public static Object Activate(Type type)
		{			
			bool notExists = true;

			PluginInstances idleService = null;

			WellKnownServiceTypeEntry[] well_known_services = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
			WellKnownServiceTypeEntry known_service = new WellKnownServiceTypeEntry(typeof(PluginInstances), "PowerDesk.PluginInstances", WellKnownObjectMode.Singleton);
			
			// Mode, type and URI must all match before the entry counts as present, which keeps
			// later calls from registering the service a second time.
			foreach(WellKnownServiceTypeEntry service in well_known_services)
			{
				bool modeCheck = known_service.Mode == service.Mode;
				bool typeCheck = known_service.ObjectType.Equals(service.ObjectType);
				bool uriCheck = known_service.ObjectUri == service.ObjectUri;
				if(modeCheck && typeCheck && uriCheck)
				{
					notExists = false;
					break;
				}
			}
			if(notExists)
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(PluginInstances), "PowerDesk.PluginInstances", WellKnownObjectMode.Singleton);
			
			// The URL embeds the current user's name, so each user reaches a differently named
			// endpoint.
			idleService = Activator.GetObject(typeof(PluginInstances), "pipe://Matrox.PowerDesk.IPCPipe." + Environment.UserName + "/PowerDesk.PluginInstances") as PluginInstances;
			
			return idleService.GetPlugin(type);
		}
	}
}
