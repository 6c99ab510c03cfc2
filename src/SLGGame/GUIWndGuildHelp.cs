using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// The guild help window: the requests of other members the player can answer.
	/// </summary>
	public class GUIWndGuildHelp : SLGBasicUIWnd<GUIWndGuildHelp, GUIMonoGuildHelp>
	{
		public GUIWndGuildHelp() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildHelp.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildHelp.objName; }
		}

		public void OpenGuildHelpWnd()
		{
			Singleton<GuildMgr>.instance.Send_GCWriter_010_033_GuildHelpList();
			OpenWnd();
		}
	}
}
