using System.Collections.Generic;
using SLGGame.RefData;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The chapter (campaign) map: the levels of one dungeon kind (LevelDoc), each with its stars and the button
	/// that fights it (a level not open yet says so); close goes back to the window below.
	/// </summary>
	public class GUIWndChapter : SLGBasicUIWnd<GUIWndChapter, GUIMonoChapter>
	{
		public GUIWndChapter() : base(EALUIWndLayer.NORMAL)
		{
		}

		protected override string _monoAssetPath
		{
			get { return GUIMonoChapter.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoChapter.objName; }
		}

		private EnumDungeonsType _m_eType = EnumDungeonsType.Normal;
		private List<LevelDoc> _m_lLevels = new List<LevelDoc>();
		private List<GUIMonoChapterLevelItem> _m_lItems = new List<GUIMonoChapterLevelItem>();

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnClose, (GameObject _go) => OnReturn());
			ALUGUICommon.setGameObjEnable(wnd.itemTemplate, false);
		}

		/// <summary>A new copy of the window makes its lines again.</summary>
		protected override void _onDiscard()
		{
			_m_lItems.Clear();
		}

		protected override void _onShowWnd()
		{
			_m_lLevels.Clear();
			for (int i = 0; i < LevelDocTable.Count; i++)
			{
				if (LevelDocTable.LevelDocs(i).DungeonsType == _m_eType)
				{
					_m_lLevels.Add(LevelDocTable.LevelDocs(i));
				}
			}
			for (int i = 0; i < _m_lLevels.Count; i++)
			{
				if (i >= _m_lItems.Count)
				{
					GUIMonoChapterLevelItem item = Object.Instantiate(wnd.itemTemplate, wnd.itemTemplate.transform.parent);
					item.name = wnd.itemTemplate.name + i;
					int index = i;
					ALUGUICommon.combineBtnClick(item.btnFight, (GameObject _go) => OnClickFight(index));
					_m_lItems.Add(item);
				}
				LevelProgressInfo progress = Singleton<LevelMgr>.instance.GetLevelProgress(_m_lLevels[i].Id);
				ALUGUICommon.setGameObjEnable(_m_lItems[i], true);
				ALUGUICommon.setLabelTxt(_m_lItems[i].txtName, SLGLanguageSqlite.instance.GetLanguage(_m_lLevels[i].Name));
				ALUGUICommon.setLabelTxt(_m_lItems[i].txtStar, null == progress ? 0 : progress.evaluate);
			}
			for (int i = _m_lLevels.Count; i < _m_lItems.Count; i++)
			{
				ALUGUICommon.setGameObjEnable(_m_lItems[i], false);
			}
		}

		/// <summary>An open level goes to the expedition window for its fight, on the first team.</summary>
		private void OnClickFight(int _index)
		{
			if (_index < _m_lLevels.Count && Singleton<LevelMgr>.instance.IsOpenLevel(_m_lLevels[_index], true))
			{
				GUIWndTeamExpedition.instance.showWnd();
				GUIWndTeamExpedition.instance.InitToFightLevel(_m_lLevels[_index].Id, 0);
			}
		}

		/// <summary>Opens on the latest chapter of this dungeon kind.</summary>
		public void OpenLatestWnd(EnumDungeonsType _type)
		{
			_m_eType = _type;
			OpenWnd();
		}

		/// <summary>Opens on the chapter that holds this level.</summary>
		public void OpenWndByLevelID(int _levelId)
		{
			_m_eType = LevelDocTable.LevelDocsByKey(_levelId).DungeonsType;
			OpenWnd();
		}

		/// <summary>Opens on the chapter whose reward waits.</summary>
		public void OpenWndByReward()
		{
			OpenWnd();
		}
	}
}
