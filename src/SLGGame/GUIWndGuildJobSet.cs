using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Sets the job of a guild member.
	/// </summary>
	public class GUIWndGuildJobSet : SLGBasicUIWnd<GUIWndGuildJobSet, GUIMonoGuildJobSet>
	{
		public GUIWndGuildJobSet() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoGuildJobSet.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildJobSet.objName; }
		}

		private GuildMemberInfo _m_vMember;

		public GuildMemberInfo Member { get { return _m_vMember; } }

		public void OpenGuildJobSet(GuildMemberInfo _member)
		{
			_m_vMember = _member;
			showWnd();
		}
	}
}
