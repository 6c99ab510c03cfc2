using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// Guild daily goals window. It lists goal progress and enables a single claim button when any
	/// reward is claimable.
	/// </summary>
	public class GUIWndGuildDailyGoals : SLGBasicUIWnd<GUIWndGuildDailyGoals, GUIMonoGuildDailyGoals>
	{
		GUIWndGuildDailyGoalsContainer _m_wGUIWndGuildDailyGoalsContainer;

		public GUIWndGuildDailyGoals() : base(EALUIWndLayer.ADDITION)
		{

		}

		#region SLGBasicUIWnd overload

		protected override string _monoAssetPath
        {
			get { return GUIMonoGuildDailyGoals.assetPath; }
		}

		protected override string _monoObjName
		{
			get { return GUIMonoGuildDailyGoals.objName; }
		}

		protected override ALResourceCore _resourceCore
		{
			get { return SLGGameResModule.instance; }
		}

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

            if (null != wnd.GuildDailyGoalsContainerMono)
            {
                _m_wGUIWndGuildDailyGoalsContainer = new GUIWndGuildDailyGoalsContainer(wnd.GuildDailyGoalsContainerMono);
            }
            ALUGUICommon.combineBtnClick( wnd.btnClose, OnClickClose );
            ALUGUICommon.combineBtnClick( wnd.btnGetRereward, OnClickGetReward );
        }

        protected override void _onShowWnd()
		{
            // Registers before requesting goal info so the reply is not missed. The immediate
            // refresh shows cached data until the reply arrives.
            SlgMsgSend.RegisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, UpdateTask);
            Singleton<GuildMgr>.instance.Send_GCWriter_010_061_GuildGoalInfo();
            RefreshWnd();
            RefreshDailyGoals();
		}

        protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.GUILD_UPDATE_DAILYTASK, UpdateTask);
		}

        protected override void _onReset()
        {
            if (_m_wGUIWndGuildDailyGoalsContainer != null)
            {
                _m_wGUIWndGuildDailyGoalsContainer.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
			if (null != _m_wGUIWndGuildDailyGoalsContainer)
			{
				_m_wGUIWndGuildDailyGoalsContainer.discard();
				_m_wGUIWndGuildDailyGoalsContainer = null;
			}
		}
        #endregion

        #region event

        void UpdateTask( object _obj )
        {
            RefreshWnd();
            RefreshDailyGoals();
        }

        void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        void OnClickGetReward( GameObject _go )
        {
            // Claims through the server. The button state updates when GUILD_UPDATE_DAILYTASK
            // arrives.
            Singleton<GuildMgr>.instance.Send_GCWriter_010_062_GuildGoalFetch();
        }
        #endregion

        #region function
        void RefreshDailyGoals()
        {
			if (_m_wGUIWndGuildDailyGoalsContainer != null)
			{
				_m_wGUIWndGuildDailyGoalsContainer.RefreshContainer();
			}
		}

		void RefreshWnd()
		{
			// The button is enabled if any reward slot of any task has state 1. Both loops stop at
			// the first match.
			bool isClickButton = false;
			foreach (GuildTask task in Singleton<GuildMgr>.instance.guildTaskDic.Values)
            {
				for (int j = 0; j < task.rewardState.Count; j++)
				{
					if(task.rewardState[j] == 1)
                    {
                        isClickButton = true;
						break;
					}
				}
                if(isClickButton)
                {
                    break;
                }
			}
			ALUGUICommon.setButtonEnable(wnd.btnGetRereward, isClickButton);
		}

		#endregion
	}
}
