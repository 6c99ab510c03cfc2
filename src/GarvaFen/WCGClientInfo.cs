using System;

namespace GarvaFen
{
	/// <summary>
	/// The client's version: major.minor.revision.build.
	/// </summary>
	[Serializable]
	public class WCGClientInfo
	{
		public int majorVersion;
		public int minorVersion;
		public int revisionVersion;
		public int buildVersion;
	}
}
