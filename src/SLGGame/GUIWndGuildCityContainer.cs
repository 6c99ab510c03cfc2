using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Pools guild city rows. Row widgets are reused across refreshes, and extra rows are hidden
    /// rather than destroyed.
    /// </summary>
    public class GUIWndGuildCityContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildCityItem, GUIMonoGuildCityContainer, GUIWndGuildCityItem>
    {
        public GUIWndGuildCityContainer(GUIMonoGuildCityContainer _containerMono) : base(_containerMono)
        {
            
        }

        protected override GUIWndGuildCityItem _createItemWnd(GUIMonoGuildCityItem _itemMono)
        {
            return new GUIWndGuildCityItem(_itemMono);
        }

		#region _ATALUGUISubWndBasicContainer override

		protected override void _onWndInitDone()
		{
            _m_lItemWndList = new List<GUIWndGuildCityItem>();
        }

		protected override void _onShowWnd()
		{
            if(null != _m_lItemWndList)
            {
                for (int i = 0; i < _m_lItemWndList.Count; i++)
                {
                    _m_lItemWndList[i].showWnd();
                }
            }
            // Upgrade updates are listened to only while the list is visible. Hiding unregisters,
            // so there is exactly one registration per show.
            SlgMsgSend.RegisterMsg( SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, UpdateWnd );
        }

        protected override void _onHideWnd()
		{
			if ( null != _m_lItemWndList )
			{
				for (int i = 0; i < _m_lItemWndList.Count; i++)
				{
					_m_lItemWndList[i].hideWnd();
				}
			}
			SlgMsgSend.UnregisterMsg( SlgMsgType.GUILD_UPDATE_CITY_UPGRADE, UpdateWnd );
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

		#endregion

		#region function
		public void SetItemList(Dictionary<long, GuildCityInfo> _itemInfoList)
		{
			if (null == _itemInfoList)
			{
				return;
			}
			GUIWndGuildCityItem cityItem = null;
			// Object指定数量
			int succIndex = 0;
			// Rows are filled in the dictionary's enumeration order. UpdateWnd sorts the
			// dictionary first so the display order follows that sort.
			foreach (GuildCityInfo itemInfo in _itemInfoList.Values)
			{
				if (succIndex >= _m_lItemWndList.Count)
				{
					cityItem = addItemWnd();
					// If a row cannot be created, the entry is skipped and succIndex does not
					// advance, so the next entry retries creation.
					if ( null == cityItem)
					{
						continue;
					}
					_m_lItemWndList.Add(cityItem);
				}
				cityItem = _m_lItemWndList[succIndex];
				cityItem.SetData(itemInfo);
				cityItem.showWnd();
				succIndex++;
			}
			// 回收点掉富余的项
			for (int i = _itemInfoList.Count; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].hideWnd();
			}
		}
		#endregion

		void UpdateWnd( object _obj )
		{
			Singleton<GuildMgr>.instance.SortedGuildCity( ref Singleton<GuildMgr>.instance.guildWorldCityInfoDic );
			SetItemList( Singleton<GuildMgr>.instance.guildWorldCityInfoDic );
		}
	}
}
