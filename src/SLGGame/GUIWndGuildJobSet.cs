/*
 * Shows a guild member's name and localized job in a popup. OpenGuildJobSet stores the member
 * before calling showWnd, because _onShowWnd builds both labels from it; for example, job 2 reads
 * the key GuildJob_2.
 */
using UnityEngine;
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

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => hideWnd());
		}

		protected override void _onShowWnd()
		{
			ALUGUICommon.setLabelTxt(wnd.txtName, _m_vMember.name);
			ALUGUICommon.setLabelTxt(wnd.txtJob, SLGLanguageSqlite.instance.GetLanguage("GuildJob_" + _m_vMember.guildJob));
		}

		private GuildMemberInfo _m_vMember;

		public void OpenGuildJobSet(GuildMemberInfo _member)
		{
			_m_vMember = _member;
			showWnd();
		}
	}
}
