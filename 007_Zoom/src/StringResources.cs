/*
 * Holds one ResourceManager, created on first use, that reads this assembly's embedded localized
 * strings.
 */
using System.Reflection;
using System.Resources;

internal class StringResources
{
	internal static ResourceManager Strings;

	static StringResources()
	{
		Strings = new ResourceManager("Matrox.PowerDesk.Zoom.Strings", Assembly.GetExecutingAssembly());
	}
}
