using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A battle stage: entering leaves the city's windows behind a loading screen, the subclass builds its
	/// battle; quitting drops the battle, its scenes and the frozen time.
	/// </summary>
	public abstract class _ASLGStageBattle : _NORRADORBasicGameStage
	{
		public override SLGStageType stageType
		{
			get { return SLGStageType.BATTLE; }
		}

		protected override void _onEnterStage()
		{
			SlgUIMgr.instance.discardAllObj();
			SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>.instance.ShowWndInit();
			setStageInited();
		}

		protected override void _onQuitStage()
		{
			if (SingletonMonoBehaviour<BattleControllerMono>.IsValid())
			{
				BattleControllerMono mono = SingletonMonoBehaviour<BattleControllerMono>.Instance;
				if (null != mono.CurrentBattle)
				{
					mono.CurrentBattle.DestroyBattle();
				}
				mono.PreLoadMgr.ClearCache();
			}
			_NORRADORBasicUIScene<SLGBattleScene>.instance.quitScene();
			SlgUIMgr.instance.discardAllObj();
			Time.timeScale = 1f;
		}
	}
}
