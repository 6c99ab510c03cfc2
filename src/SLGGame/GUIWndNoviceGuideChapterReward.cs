/*
 * Shows a finished novice guide chapter's name in an addition-layer window and runs the caller's
 * callback when the window hides. OpenWindow stores the chapter and the callback before showing.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The reward of a finished novice guide chapter; the callback runs when the window closes.
	/// </summary>
	public class GUIWndNoviceGuideChapterReward : SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>
	{
		private int _m_iChapter;
		private Action _m_dOnClose;

		public GUIWndNoviceGuideChapterReward() : base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoNoviceGuideChapterReward.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoNoviceGuideChapterReward.objName; }
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
		}

		protected override void _onShowWnd()
		{
			// A chapter not in the table shows an empty name.
			string name = RefData.TutorialChapterTaskTable.ContainsKey(_m_iChapter) ? SLGLanguageSqlite.instance.GetLanguage(RefData.TutorialChapterTaskTable.TutorialChapterTasksByKey(_m_iChapter).TutorialChapterName) : string.Empty;
			ALUGUICommon.setLabelTxt(wnd.txtChapter, name);
		}

		protected override void _onHideWnd()
		{
			// The field is cleared before the call, so each callback runs at most once, and a
			// callback that the callback itself sets, for example by reopening the window, is not
			// wiped.
			Action onClose = _m_dOnClose;
			_m_dOnClose = null;
			if (null != onClose)
			{
				onClose();
			}
		}

		public void OpenWindow(int _chapter, Action _onClose)
		{
			_m_iChapter = _chapter;
			_m_dOnClose = _onClose;
			showWnd(null);
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}
	}
}
