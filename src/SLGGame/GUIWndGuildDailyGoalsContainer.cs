/*
 * Lists GuildMgr's guild tasks as rows and reuses row views across refreshes. RefreshContainer
 * walks the task dictionary in its enumeration order and adds a row through addItemWnd when the
 * rows run out. It fills and shows each row, then hides the rest. Reset hides every row; discard
 * discards the rows and forgets them.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
	/// <summary>The guild's daily goals, one row each, in the order GuildMgr holds them.</summary>
	public class GUIWndGuildDailyGoalsContainer : _ATALUGUISubWndBasicContainer<GUIMonoGuildDailyGoalsItem, GUIMonoGuildDailyGoalsContainer, GUIWndGuildDailyGoalsItem>
	{
		public GUIWndGuildDailyGoalsContainer(GUIMonoGuildDailyGoalsContainer _wnd) : base(_wnd)
		{
		}

		protected override GUIWndGuildDailyGoalsItem _createItemWnd(GUIMonoGuildDailyGoalsItem _itemMono)
		{
			return new GUIWndGuildDailyGoalsItem(_itemMono);
		}

		protected override void _onWndInitDone()
		{
			// The row list is created only here, so RefreshContainer relies on init having run.
			_m_lItemWndList = new List<GUIWndGuildDailyGoalsItem>();
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			for (int i = 0; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].hideWnd();
			}
		}

		protected override void _onDiscard()
		{
			for (int i = 0; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].discard();
			}
			_m_lItemWndList.Clear();
		}

		public void RefreshContainer()
		{
			int index = 0;
			foreach (GuildTask task in Singleton<GuildMgr>.instance.guildTaskDic.Values)
			{
				if (index >= _m_lItemWndList.Count)
				{
					GUIWndGuildDailyGoalsItem item = addItemWnd();
					if (null == item)
					{
						// A failed add ends the refresh here, before the hide loop below.
						return;
					}
					_m_lItemWndList.Add(item);
				}
				_m_lItemWndList[index].SetData(task);
				_m_lItemWndList[index].showWnd();
				index++;
			}
			// For example, 3 tasks with 5 rows hides rows 3 and 4.
			for (int i = index; i < _m_lItemWndList.Count; i++)
			{
				_m_lItemWndList[i].hideWnd();
			}
		}
	}
}
