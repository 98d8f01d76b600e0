/*
 * Shared resource manager for the QuickDesk strings embedded in this assembly.
 */
using System.Resources;
using System.Reflection;

class StringResources
{
	static public ResourceManager StringResourceManager = new ResourceManager("Matrox.PowerDesk.QuickDesk.Strings", Assembly.GetExecutingAssembly());
}
