/*
 * Holds one grid of guild-flag options. Whichever Refresh method is called fills it from
 * GeneralTable's frame, color or icon list: one item per entry, each joined to the container's
 * toggle group and subscribed to the caller's callback, with the first entry selected.
 * guildFlagList tracks the added items so RandomCombine can select one and _onDiscard can release
 * them.
 */
namespace SLGGame
{
	public partial class                 GUIWndGuildFlagContainer :
            GarvaFen._ATALUGUISubWndBasicContainer<GUIMonoGuildFlagContainerItem,
                                        GUIMonoGuildFlagContainer,
                                        GUIWndGuildFlagContainerItem>
	{
		public                          GUIWndGuildFlagContainer(GUIMonoGuildFlagContainer _gridMono)
		: base(_gridMono)
		{
		}


		protected override GUIWndGuildFlagContainerItem     _createItemWnd(GUIMonoGuildFlagContainerItem _itemMono)
		{
			return new GUIWndGuildFlagContainerItem(_itemMono);
		}


		protected override void                             _onWndInitDone()
		{
			if(null == wnd)
			{
				return;
			}
			// The Refresh methods and RandomCombine add to or index this list, so it must exist
			// before they run.
			guildFlagList = new System.Collections.Generic.List<GUIWndGuildFlagContainerItem>();

		}

		protected override void                             _onShowWnd()
		{
		}

		protected override void                             _onHideWnd()
		{
		}

		protected override void                             _onReset()
		{
			if(null != guildFlagList)
			{
				// Reset empties the tracking list without discarding the item windows.
				guildFlagList.Clear();
			}
		}

		protected override void                             _onDiscard()
		{
			if(null != guildFlagList)
			{
				// Each item is discarded before the list is cleared; clearing alone would leave
				// the item windows unreleased.
				for (int i = 0; i < guildFlagList.Count; i++){
					guildFlagList[i].discard();
				}

				guildFlagList.Clear();
			}

			guildFlagList                                   =                                   null;
		}



		public void                                         RefreshItemFrame(System.Action<int, int> _action)
		{
			// The list grows by one item per frame entry on every call, so a second call adds a
			// second set on top of the first.
			for (int i = 0;i < SLGGame.RefData.GeneralTable.Instance.GuildFlagFrameLength;i ++) {

				GUIWndGuildFlagContainerItem guildFlagItem = addItemWnd ();
				int guildFlagMainId = SLGGame.RefData.GeneralTable.Instance.GuildFlagFrame(i).Value.MainId;
				int guildFlagSubID = SLGGame.RefData.GeneralTable.Instance.GuildFlagFrame(i).Value.SubId;
				guildFlagItem.SetGuildFlagIcon (guildFlagMainId, guildFlagSubID);
				guildFlagItem.SetTgGroup (wnd.tgGroup);
				guildFlagItem._m_dClickItemDelegate += _action;
				// The first entry is selected as the default choice.
				if (i == 0) {
					guildFlagItem.RefreshSelect ();
				}
				guildFlagList.Add (guildFlagItem);
			}
		}

		public void                                         RefreshItemColor(System.Action<int, int> _action)
		{
			for (int i = 0;i < SLGGame.RefData.GeneralTable.Instance.GuildFlagColorLength;i ++) {

				GUIWndGuildFlagContainerItem guildFlagItem = addItemWnd ();
				int guildFlagMainId = SLGGame.RefData.GeneralTable.Instance.GuildFlagColor(i).Value.MainId;
				int guildFlagSubID = SLGGame.RefData.GeneralTable.Instance.GuildFlagColor(i).Value.SubId;
				// Color options use the same SetGuildFlagIcon setter as the frame and icon
				// options.
				guildFlagItem.SetGuildFlagIcon (guildFlagMainId, guildFlagSubID);
				guildFlagItem.SetTgGroup (wnd.tgGroup);
				guildFlagItem._m_dClickItemDelegate += _action;
				if (i == 0) {
					guildFlagItem.RefreshSelect();
				}
				guildFlagList.Add (guildFlagItem);
			}
		}

		public void                                         RefreshItemIcon(System.Action<int, int> _action)
		{
			for (int i = 0;i < SLGGame.RefData.GeneralTable.Instance.GuildFlagIconLength;i ++) {

				GUIWndGuildFlagContainerItem guildFlagItem = addItemWnd ();
				int guildFlagMainId = SLGGame.RefData.GeneralTable.Instance.GuildFlagIcon(i).Value.MainId;
				int guildFlagSubID = SLGGame.RefData.GeneralTable.Instance.GuildFlagIcon(i).Value.SubId;
				guildFlagItem.SetGuildFlagIcon (guildFlagMainId, guildFlagSubID);
				guildFlagItem.SetTgGroup (wnd.tgGroup);
				guildFlagItem._m_dClickItemDelegate += _action;
				if (i == 0) {
					guildFlagItem.RefreshSelect();
				}
				guildFlagList.Add (guildFlagItem);
			}
		}

		public void                                         RandomCombine()
		{
			// Unity's integer Random.Range excludes the maximum, so five items yield an index from
			// 0 to 4.
			int random = UnityEngine.Random.Range (0, guildFlagList.Count);
			guildFlagList [random].RefreshSelect ();
		}
	}
}
