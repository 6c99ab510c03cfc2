using System;
using System.Collections.Generic;

namespace GarvaFen
{
	/// <summary>
	/// The login settings of one platform: the addresses of its PHP login config and of its login server.
	/// </summary>
	[Serializable]
	public class WCGPlatLoginInfo
	{
		public EWCGPlatType platType;
		public List<string> phpUrlForLoginList = new List<string>();
		public string connectServerIp;
		public int connectServerPort;
	}
}
