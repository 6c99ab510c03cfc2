/*
 * Lets the player build a guild flag from three option lists (frame, color and icon), each held in
 * a GUIWndGuildFlagContainer, with a preview in GUIWndSubGuildFlag. Init fills the lists and hands
 * each one a callback that updates the preview and stores the picked main and sub IDs. OnClickSure
 * joins the six stored IDs into one string. For a guild president the change costs diamonds and is
 * sent to the server after confirmation; otherwise the string is broadcast as an
 * UPDATE_CREATE_GUILD_FLAG message. The sub-windows are built once at init and reset or discarded
 * together with this window.
 */
namespace SLGGame
{
	public partial class GUIWndGuildFlag : SLGBasicUIWnd<GUIWndGuildFlag, GUIMonoGuildFlag>
	{
		public GUIWndGuildFlag()
			: base(GarvaFen.EALUIWndLayer.ADDITION)
		{}

		protected override void                                _onWndInitDone()
		{
			// With no loaded mono nothing is built, and every later null check then skips the
			// missing sub-windows.
			if(null == wnd)
			{
				return;
			}

			if(null != wnd.subGuildFlag)
			{
				guildFlag                                       =                                  new GUIWndSubGuildFlag(wnd.subGuildFlag);
			}

			if(null != wnd.containerFrame)
			{
				containerFrame                                  =                                  new GUIWndGuildFlagContainer(wnd.containerFrame);
			}
			if(null != wnd.containerColor)
			{
				containerColor                                  =                                  new GUIWndGuildFlagContainer(wnd.containerColor);
			}
			if(null != wnd.containerIcon)
			{
				containerIcon                                   =                                  new GUIWndGuildFlagContainer(wnd.containerIcon);
			}
			// Init must come after the containers are created, since it fills them and wires their
			// selection callbacks.
			Init();

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnRandom, OnRandomClick);
		}

		protected override void				_onShowWnd()
		{
			// The cost row is visible only to a president, matching OnClickSure, where only the
			// president branch charges diamonds.
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<GuildMgr>.instance.IsPresident());
			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(SLGGame.RefData.EnumItemType.DIAMOND, SLGGame.RefData.GeneralTable.Instance.GuildReFlagCost));
		}

		protected override void                                _onHideWnd()
		{}

		protected override void                                _onReset()
		{
			if(null != containerFrame)
			{
				containerFrame.resetWnd();
			}
			if(null != containerColor)
			{
				containerColor.resetWnd();
			}
			if(null != containerIcon)
			{
				containerIcon.resetWnd();
			}
			if(null != guildFlag)
			{
				guildFlag.resetWnd();
			}
		}

		protected override void                                _onDiscard()
		{
			if(null != containerFrame)
			{
				containerFrame.discard();
			}
			// Each container reference is cleared after discard so that later reset or random
			// calls skip it through their null checks.
			containerFrame                                      =                                  null;
			if(null != containerColor)
			{
				containerColor.discard();
			}
			containerColor                                      =                                  null;
			if(null != containerIcon)
			{
				containerIcon.discard();
			}
			containerIcon                                       =                                  null;
			if(null != guildFlag)
			{
				guildFlag.discard();
			}
		}

		protected override string	                            _monoAssetPath                  { get { return GUIMonoGuildFlag.assetPath; } }

		protected override string	                            _monoObjName                    { get { return GUIMonoGuildFlag.objName; } }

		protected override GarvaFen.ALResourceCore	            _resourceCore                   { get { return SLGGameResModule.instance; } }



		private void                                       Init()
		{
			if(null != containerFrame)
			{
				// Each selection callback receives the chosen item's main and sub IDs, updates the
				// preview, and stores the IDs in the fields read by OnClickSure.
				containerFrame.RefreshItemFrame(delegate(int mainID, int subID)
				                                {
					guildFlag.SetGuildFlagFrame(mainID, subID);
					frameMainID = mainID;
					frameSubID = subID;
				});
			}
			if(null != containerColor)
			{
				containerColor.RefreshItemColor(delegate(int mainID, int subID)
				                                {
					guildFlag.SetGuildFlagColor(mainID, subID);
					colorMainID = mainID;
					colorSubID = subID;
				});
			}
			if(null != containerIcon)
			{
				containerIcon.RefreshItemIcon(delegate(int mainID, int subID)
				                              {
					guildFlag.SetGuildFlagIcon(mainID, subID);
					iconMainID = mainID;
					iconSubID = subID;
				});
			}
		}

		private void                                       OnClickClose(UnityEngine.GameObject _go)
		{
			hideWnd();
		}

		private void                                       OnClickSure(UnityEngine.GameObject _go)
		{
			// The format is frameMain:frameSub;colorMain:colorSub;iconMain:iconSub. For example,
			// frame 1/2, color 3/0 and icon 5/4 give "1:2;3:0;5:4".
			string flagStr                      =           StringUtil.StringBuild(frameMainID, ":", frameSubID, ";", colorMainID, ":", colorSubID, ";", iconMainID, ":", iconSubID);

			// The string is built before branching so both paths deliver the same value; the
			// confirm callback captures it.
			if(Singleton<GuildMgr>.instance.IsPresident())
			{
				if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(SLGGame.RefData.EnumItemType.DIAMOND,SLGGame.RefData.GeneralTable.Instance.GuildReFlagCost))
				{
					string goldMessage                  =           string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildFlagChangeConfirm"), SLGGame.RefData.GeneralTable.Instance.GuildReFlagCost);
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(goldMessage
						                                                                       , delegate()
					                                                                           {
						// The update is sent and the window hidden only when the player accepts;
						// declining leaves the window open with its choices.
						Singleton<GuildMgr>.instance.Send_GCWriter_010_019_GuildFlagInfoUpdate(flagStr);
						hideWnd();
					}
					, null, true);
				}
				else
				{
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), delegate()
					         {
						SLGBasicUIWnd<GuiWndRechargeGift, GuiMonoRechargeGift>.instance.showWnd(null);
					}
					, null, true);
				}
			}
			else
			{
				// A non-president pays nothing and this window sends nothing to the server; the
				// string goes only to listeners of this message.
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_GUILD_FLAG, flagStr);
				hideWnd();
			}
		}

		/// <summary>
		/// Each container picks its own random option independently, so the preview and stored IDs
		/// change through the usual selection callbacks.
		/// </summary>
		private void                                        OnRandomClick(UnityEngine.GameObject _go)
		{
			if(null != containerFrame)
			{
				containerFrame.RandomCombine();
			}
			if(null != containerColor)
			{
				containerColor.RandomCombine();
			}
			if(null != containerIcon)
			{
				containerIcon.RandomCombine();
			}
		}

		public void                                         OpenFlagWnd()
		{
			showWnd();
		}
	}
}
