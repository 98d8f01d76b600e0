/*
 * Marks an assembly with the lowest host version it needs. Each constructor builds a
 * System.Version, and the string form throws on text that Version cannot parse.
 */
namespace Matrox.PowerDesk
{
	using System;

	[AttributeUsage(AttributeTargets.Assembly)]
	public class PowerDeskRequiredVersionAttribute : Attribute
	{
		private Version _version;
		public Version Version 
		{
			get { return _version; }
		}

		public PowerDeskRequiredVersionAttribute(string version)
		{
			_version = new Version(version);
		}

		/// <summary>
		/// Build and revision stay undefined here, so 1.2 compares below 1.2.0.
		/// </summary>
		public PowerDeskRequiredVersionAttribute(int major, int minor)
		{
			_version = new Version(major, minor);
		}

		public PowerDeskRequiredVersionAttribute(int major, int minor, int build)
		{
			_version = new Version(major, minor, build);
		}

		public PowerDeskRequiredVersionAttribute(int major, int minor, int build, int revision)
		{
			_version = new Version(major, minor, build, revision);
		}
	}
}
