/*
 * Shows a two-tier guild donation window. Rewards and costs come from donate table keys 1 and 2,
 * and a donate request goes to the server when a tier's button passes its checks. While the window
 * is shown it listens for messages: currency changes redraw the whole window, and daily-refresh
 * changes of the guild-donate type only re-shade the buttons. RefreshWnd caches costGold and
 * costDiamond and ends in SetButtonState, which caches donateTimes. The click handlers read only
 * these cached fields, so they act on values from the last refresh.
 */
namespace SLGGame
{
	public partial class GUIWndGuildDonate : SLGBasicUIWnd<GUIWndGuildDonate, GUIMonoGuildDonate>
	{
		public GUIWndGuildDonate()
			: base(GarvaFen.EALUIWndLayer.ADDITION)
		{
		}

		protected override void	                    _onWndInitDone()
		{
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnNormalDonate, OnClickNormalDonate);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnAdvancedDonate, OnClickAdvancedDonate);
		}

		protected override void	                    _onShowWnd()
		{
			// Refreshing first fills the cached costs and donate count from current data as soon
			// as the window appears, before any message arrives.
			RefreshWnd(null);

			// Each handler registered here is removed in _onHideWnd with the same delegate; a
			// missing pair would keep a hidden window reacting to messages.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnButtonState);

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD,               RefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S,             RefreshWnd);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND,            RefreshWnd);
		}

		protected override void	                    _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DAILY_REFRESH_VALUE_CHANGED, OnButtonState);

			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, RefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, RefreshWnd);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshWnd);
		}

		protected override void	                    _onReset()
		{
		}

		protected override void	                    _onDiscard()
		{
		}



		protected override string                   _monoAssetPath                              { get { return GUIMonoGuildDonate.assetPath; } }

		protected override string                   _monoObjName                                { get { return GUIMonoGuildDonate.objName; } }

		protected override GarvaFen.ALResourceCore _resourceCore                               { get { return SLGGameResModule.instance; } }



		private void		                        OnClickClose(UnityEngine.GameObject _go)
		{
			hideWnd();
		}

		private void		                        OnClickNormalDonate(UnityEngine.GameObject _go)
		{
			// Both tier handlers test the same cached daily counter, so any value above zero
			// blocks both tiers, not just the one clicked.
			if(donateTimes > 0)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildDonateLimit"));
			}
			else{
				// Compares the count of item 2 with costGold; when short, the confirm dialog's
				// accept action opens the resource bundle window for that item's type, asking for
				// the full costGold.
				if(Singleton<ItemMgr>.instance.GetItemCount(2) < costGold)
				{
					var currency                                = SLGGame.RefData.ItemTable.ItemsByKey(2);
					string item                     			= SLGLanguageSqlite.instance.getLanguage(currency.NameKey);
					// The item's localized name is passed twice as format arguments to the
					// shortage message.
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmLackOfResource", item, item), delegate()
					{
						SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(currency.ItemType, costGold);
					}, null, true);
				}
				else{
					// Argument 1 selects the normal tier, matching table key 1 read in RefreshWnd;
					// the advanced handler sends 2.
					WCGGSClientListener.instance.sendMesByLog(GCWriter_010_054_GuildDonate.make_010_054_GuildDonate(1));
				}
			}
		}

		private void		                        OnClickAdvancedDonate(UnityEngine.GameObject _go)
		{
			if (donateTimes > 0)
			{
				SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildDonateLimit"));
			}
			else{
				// The advanced tier checks the diamond balance against costDiamond and offers the
				// recharge window instead of sending when short.
				if ( Singleton<CurrencyMgr>.instance.Diamond  < costDiamond) {
					SLGBasicUIWnd <GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd (SLGLanguageSqlite.instance.getLanguage ("ConfirmLackOfDiamond"), delegate() {
						SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd (null);
					}, null, true);
				} else {
					WCGGSClientListener.instance.sendMesByLog (GCWriter_010_054_GuildDonate.make_010_054_GuildDonate (2));
				}
			}
		}

		/// <summary>
		/// Reads today's guild-donate count into donateTimes, then greys both button images when it
		/// is above zero and restores them otherwise; the click handlers still check donateTimes
		/// themselves rather than relying on the button look.
		/// </summary>
		private void                                SetButtonState()
		{
			donateTimes = Singleton<DailyRefreshMgr>.instance.GetDailyRefreshValue(DailyRefreshValueType.GuildDonate);
			if(donateTimes > 0){
				SLGGameCommonInfo.grayImage(wnd.btnNormalDonate.GetComponent<UnityEngine.UI.Image>());
				SLGGameCommonInfo.grayImage(wnd.btnAdvancedDonate.GetComponent<UnityEngine.UI.Image>());
			}
			else{
				SLGGameCommonInfo.disgrayImage(wnd.btnNormalDonate.GetComponent<UnityEngine.UI.Image>());
				SLGGameCommonInfo.disgrayImage(wnd.btnAdvancedDonate.GetComponent<UnityEngine.UI.Image>());
			}
		}

		private void                                OnButtonState(object _objs)
		{
			// The direct cast expects an SlgMsgDailyRefresh payload; any other object type throws
			// InvalidCastException here.
			var daily                          =        (SlgMsgDailyRefresh)_objs;
			if(daily.type == DailyRefreshValueType.GuildDonate)
			{
				SetButtonState();
			}
		}

		/// <summary>
		/// The parameter is unused; the signature lets this method be registered directly as a
		/// message handler and called with null on show.
		/// </summary>
		private void                                RefreshWnd(object _obj)
		{
			var data                            =       SLGGame.RefData.GuildDonateTable.GuildDonatesByKey(1);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalGuildExp, data.GuildExp);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalProsperity, data.GuildLiveness);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalCurrency, data.DonateReward(0).Value.ItemNum);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalDonate, data.GuildContribution);
			// The normal cost label is built against item 2, the same item the normal click
			// handler counts.
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalCostGold, Singleton<ItemMgr>.instance.GetStringNeedItemCount(2, data.DonateCost(0).Value.ItemNum));

			var dataAd                          =       SLGGame.RefData.GuildDonateTable.GuildDonatesByKey(2);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvancedGuildExp, dataAd.GuildExp);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvancedProsperity, dataAd.GuildLiveness);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvancedCurrency, dataAd.DonateReward(0).Value.ItemNum);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvancedDonate, dataAd.GuildContribution);
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvancedCostGold, Singleton<ItemMgr>.instance.GetStringNeedItemCount(1, dataAd.DonateCost(0).Value.ItemNum));

			// Only cost entry 0 of each tier is cached. For example, if key 1's first cost is 500,
			// costGold becomes 500 and a click while holding 499 of item 2 opens the shortage
			// dialog.
			costGold                            =       data.DonateCost(0).Value.ItemNum;
			costDiamond                         =       dataAd.DonateCost(0).Value.ItemNum;

			// Runs last so every currency update also reapplies the button shading from the newest
			// daily count.
			SetButtonState();
		}
	}
}
