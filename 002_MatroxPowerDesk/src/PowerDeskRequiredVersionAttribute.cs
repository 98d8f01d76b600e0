using System;

namespace Matrox.PowerDesk
{
    /// <summary>
    /// This attribute indicates the minimum version required by an assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class PowerDeskRequiredVersionAttribute : Attribute
    {
        /// <summary>
        /// Set only by a constructor, so an instance always holds a non-null Version.
        /// </summary>
        private Version mVersion;
        /// <summary>
        /// Required version
        /// </summary>
        public Version Version
        {
            get { return mVersion; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="version">Required version</param>
        public PowerDeskRequiredVersionAttribute(string version)
        {
            mVersion = new Version(version);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="major">Required version (major)</param>
        /// <param name="minor">Required version (minor)</param>
        public PowerDeskRequiredVersionAttribute(int major, int minor) 
        {
            // Build and Revision stay -1 here, so Version(2,1) compares less than Version(2,1,0);
            // compare with that in mind.
            mVersion = new Version(major, minor);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="major">Required version (major)</param>
        /// <param name="minor">Required version (minor)</param>
        /// <param name="build">Required version (build)</param>
        public PowerDeskRequiredVersionAttribute(int major, int minor, int build) 
        {
            mVersion = new Version(major, minor, build);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="major">Required version (major)</param>
        /// <param name="minor">Required version (minor)</param>
        /// <param name="build">Required version (build)</param>
        /// <param name="revision">Required version (revision)</param>
        public PowerDeskRequiredVersionAttribute(int major, int minor, int build, int revision)
        {
            // Any negative part throws ArgumentOutOfRangeException when the attribute is read.
            mVersion = new Version(major, minor, build, revision);
        }
    }
}
