using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A row of the join list: a guild that takes all shows join, one that picks its members shows apply, and
	/// one already asked shows applied. Join and apply both ask the server (010_003).
	/// </summary>
	public class GUIWndGuildJoinItem : GUIWndGuildListItem
	{
		private GuildApplyInfo _m_vInfo;

		public GUIWndGuildJoinItem(GUIMonoGuildListItem _wnd) : base(_wnd)
		{
		}

		protected override void _onBtnEventInit()
		{
			ALUGUICommon.combineBtnClick(wnd.btnJoin, OnClickApply);
			ALUGUICommon.combineBtnClick(wnd.btnApply, OnClickApply);
		}

		public void SetJoinInfo(GuildApplyInfo _info)
		{
			_m_vInfo = _info;
			SetGuildInfo(_info);
			ALUGUICommon.setGameObjEnable(wnd.btnJoin, !_info.isApplyed && _info.applyMode == GuildApplyMode.Free);
			ALUGUICommon.setGameObjEnable(wnd.btnApply, !_info.isApplyed && _info.applyMode == GuildApplyMode.Apply);
			ALUGUICommon.setGameObjEnable(wnd.btnApplyed, _info.isApplyed);
		}

		private void OnClickApply(GameObject _go)
		{
			Singleton<GuildMgr>.instance.Send_GCWriter_010_003_GuildApply(_m_vInfo.guildSid);
		}
	}
}
