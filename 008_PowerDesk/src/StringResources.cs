/*
 * Exposes one shared ResourceManager for the Matrox.PowerDesk.UI.Strings resources in the
 * executing assembly.
 */
using System.Resources;
using System.Reflection;

internal sealed class StringResources 
{
	static public ResourceManager Resources = new ResourceManager( "Matrox.PowerDesk.UI.Strings", Assembly.GetExecutingAssembly() );
}
