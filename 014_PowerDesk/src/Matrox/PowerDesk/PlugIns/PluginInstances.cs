namespace Matrox.PowerDesk.PlugIns
{	
	using System;
	using System.Runtime.Remoting;
	using System.Collections;

	/// <summary>
	/// Helper class that stores Plugin instances for singleton style use.
	/// </summary>
	public class PluginInstances : MarshalByRefObject
	{
		#region fields
		private Hashtable instances = new Hashtable();
		#endregion

		#region methods
		/// <summary>
		/// Returning null gives an infinite lease, so the shared cache is never collected while the
		/// process lives.
		/// </summary>
		public override Object InitializeLifetimeService()
		{
			return null;
		}	
	
		public Object GetPlugin(Type type)
		{
			// Types are the cache key; only one instance per type ever exists.
			Object obj = instances[type];
			
			if(obj == null)
			{
				obj = Activator.CreateInstance(type);
				instances[type] = obj;
			}
			return obj;
		}
		#endregion


	} // PluginInstances
}
