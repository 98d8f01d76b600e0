/*
 * Looks up embedded manifest resources in an assembly by name, ignoring case, and opens them as
 * streams, images or icons. Read tries a whole-name match first, then a suffix match, and throws
 * if neither finds anything. The image and icon helpers build on Read, so they fail the same way.
 */
namespace Matrox.ResourceManagement {
    using System;
    using System.IO;
    using System.Drawing;
    using System.Reflection;

    public class SolvitraResourceReader {

        public static Stream Read(Assembly assembly, string resourceName) {
            if (assembly == null) {
                throw new ArgumentNullException("assembly");
            }
            if (resourceName == null) {
                throw new ArgumentNullException("resourceName");
            }
            string[] resources = assembly.GetManifestResourceNames();
            foreach (string s in resources) {
                // Both sides are lowercased, and the first match in manifest order wins.
                if (s.ToLower().Equals(resourceName.ToLower())) {
                    return assembly.GetManifestResourceStream(s);
                }
            }
            // the name may have suppressed the path and Visual Studio assembles the
            // resource with the default assembly and create the path starting from 
            // assembly name that is normal.
            string tofind = "." + resourceName.ToLower();
            // For example, "logo.png" becomes ".logo.png", which matches "App.Images.Logo.png".
            foreach (string s in resources) {
                if (s.ToLower().EndsWith(tofind)) {
                    return assembly.GetManifestResourceStream(s);
                }
            }
            // Reached when neither pass matches, including when the assembly has no resources.
            throw new ApplicationException(
                "Unable to load resource \"" + resourceName +
                "\" from the \"" + assembly.FullName +
                "\" assembly.  Either the resource is not there or the resource could not be loaded.");
        }

        public static Image ReadImage(Assembly assembly, string imageName) {
            return Image.FromStream(SolvitraResourceReader.Read(assembly, imageName));
        }

        /// <summary>
        /// Uses the same lookup as ReadImage but builds an Icon from the stream.
        /// </summary>
        public static Icon ReadIcon(Assembly assembly, string imageName) {
            return new System.Drawing.Icon(SolvitraResourceReader.Read(assembly, imageName));
        }
    }
}
