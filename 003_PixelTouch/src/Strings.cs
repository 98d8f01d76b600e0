using System.Resources;
using System.Reflection;

/// <summary>
/// Provides access to PixelTouch Strings.
/// </summary>
internal class Strings
{
	public static ResourceManager StringResources;

	static Strings()
	{
		// The base name must match the embedded resource name, or every GetString lookup fails at
		// run time.
		StringResources = new ResourceManager("Matrox.PowerDesk.PixelTouch.Strings", Assembly.GetExecutingAssembly());
	}
}
