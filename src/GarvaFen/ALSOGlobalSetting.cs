using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// The build's global settings, the asset "ALSOGlobalSetting" in Resources; its values come from
	/// Resources/ALSOGlobalSetting.json when that file is there, else every setting keeps its default.
	/// </summary>
	public class ALSOGlobalSetting : ScriptableObject
	{
		private static ALSOGlobalSetting _g_instance;

		public EWCGPlatType platType;
		public List<WCGPlatLoginInfo> platInfoList = new List<WCGPlatLoginInfo>();
		public WCGClientInfo ClientVersionInfo = new WCGClientInfo();
		public int PlatAddBuildVersion;
		public bool isShowDebug;
		public bool printProtocol;
		/// <summary>
		/// The build ships every bundle (expanded from streamingAssets at start).
		/// </summary>
		public bool isFullGameRes;
		/// <summary>
		/// The shipped bundles are LZ4 and are read in place, with no expanding.
		/// </summary>
		public bool isUseLz4;
		public bool isRefLoadAB;
		public bool isLuaLoadAB;
		public bool isActorUILoadAB;

		public static ALSOGlobalSetting Instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = Resources.Load<ALSOGlobalSetting>("ALSOGlobalSetting");
					if (null == _g_instance)
					{
						_g_instance = ScriptableObject.CreateInstance<ALSOGlobalSetting>();
					}
					TextAsset json = Resources.Load<TextAsset>("ALSOGlobalSetting");
					if (null != json)
					{
						JsonUtility.FromJsonOverwrite(json.text, _g_instance);
					}
				}
				return _g_instance;
			}
		}
	}
}
