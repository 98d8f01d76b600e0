/*
 * Provides one shared ResourceManager for the Strings resources embedded in this assembly, used
 * for every localized UI string.
 */
using System.Reflection;
using System.Resources;

namespace Matrox.PowerDesk.UI
{
	internal class StaticManagers
	{
        public static ResourceManager StringManager = new ResourceManager("Matrox.PowerDesk.UI.Strings", Assembly.GetExecutingAssembly());
	}
}
