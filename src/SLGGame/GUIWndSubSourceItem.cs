/*
 * Fills one row in a list of places where an item can be obtained, given a produce-table id.
 * SetData decides whether the row is unlocked from the function-open table, with level sources
 * overridden by whether the level is open. It also shows a lock overlay when the row is locked.
 * OnClick uses that stored isUnlock flag to either reissue the unlock check or jump to the window
 * or scene matching the produce type.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIWndSubSourceItem : _ATALBasicUISubWnd<GUIMonoSubSourceItem>
    {
        public GUIWndSubSourceItem(GUIMonoSubSourceItem _wnd)
            : base(_wnd)
        {
        }

        /// <summary>
        /// The sprite wrapper exists only if the prefab has an icon image, which is why reset and
        /// discard null-check it.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
                _m_wSptIcon = new WCGGuiWndSprite(wnd.imgIcon);

            ALUGUICommon.combineBtnClick(wnd.btnClick, OnClick);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wSptIcon)
                _m_wSptIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_wSptIcon)
            {
                _m_wSptIcon.discard();
            }
            _m_wSptIcon = null;
        }

        /// <summary>
        /// When locked, the unlock check runs again with true instead of the false used in SetData,
        /// and no navigation happens.
        /// </summary>
        private void OnClick(GameObject _go)
        {
            if (!isUnlock)
            {
                Singleton<UnlockFunctionMgr>.instance.IsUnlock(produceRef.FunctionType, true);
                return;
            }

            // Produce types without a case here fall through and do nothing on click.
            switch (produceRef.ProduceType)
            {
                case EnumProduceType.HeroShop: // 商店
                {
                    GUIWndShop.instance.OpenWindow(EnumShopType.HeroShop);
                }
                    break;
                case EnumProduceType.GuildShop: // 商店
                {
                    GUIWndShop.instance.OpenWindow(EnumShopType.GuildShop);
                }
                    break;
                case EnumProduceType.MerchantMan:
                {
                    GUIWndShop.instance.OpenWindow(EnumShopType.MerchantMan);
                }
                    break;
                case EnumProduceType.Arena: //竞技场
                {
                    GUIWndArena.instance.showWnd();
                }
                    break;
                // Shows the main UI, enters the world-map view, then refreshes the stage in that
                // order.
                case EnumProduceType.WorldMap: // 世界地图
                {
                    GUIWndMain.instance.showWnd();
                    WCGGUISceneMain.instance.enterScene(SLGUIViewType.WORLDMAP, false);
                    GUIWndMain.instance.RefreshStage();
                }
                    break;
                case EnumProduceType.Summon: // 抽卡
                {
                    GUIWndAltar.instance.OpenWnd();
                }
                    break;
                // Both level kinds use the produce Id as a level key, and the level's open state
                // is checked again at click time before the level window opens.
                case EnumProduceType.NormalLevel:
                case EnumProduceType.EliteLevel:
                {
                    LevelDoc _level = LevelDocTable.LevelDocsByKey(produceRef.Id);
                    if (!Singleton<LevelMgr>.instance.IsOpenLevel(_level, false))
                    {
                        GUIWndTipMessage.instance.showTextInfo(
                            SLGLanguageSqlite.instance.GetLanguage("LevelClearancePreTips")
                        );
                        return;
                    }

                    GUIWndDungeonInfo.instance.OpenLevelWnd(_level);
                }
                    break;
                // Opens whichever normal level LevelMgr reports as current, so SetData always
                // treats this row as unlocked.
                case EnumProduceType.RecentlyNormalLevel:
                {
                    LevelDoc _level =
                        LevelDocTable.LevelDocsByKey(
                            Singleton<LevelMgr>.instance.GetCurrentOpenLevel(EnumDungeonsType.Normal));
                    GUIWndDungeonInfo.instance.OpenLevelWnd(_level);
                }
                    break;
                // Moves the map to the character's position, then defers opening the radar to the
                // next frame through the mono task queue.
                case EnumProduceType.WorldMapSearch:
                {
                    GUIWndMain.instance.showWnd();
                    Singleton<WorldMapMgr>.instance.GoToCoordinate(Singleton<CharacterMgr>.instance.Pos, false, true);
                    ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(GUIWndRadar.instance.OpenWindow));
                }
                    break;
                case EnumProduceType.RecycleBin:
                {
                    GUIWndBuildingRecycle.instance.OpenWnd(RecycleType.HeroDecomposition);
                }
                    break;
                case EnumProduceType.Diamond:
                {
                    GUIWndRechargeShop.instance.showWnd();
                }
                    break;
                case EnumProduceType.Guildplay:
                {
                    GUIWndGuild.instance.OpenGuildWnd(GuildTogType.GuildInfo);
                }
                    break;
            }
        }


        /// <summary>
        /// Must run before the row is clicked, because OnClick reads the produceRef and isUnlock
        /// set here.
        /// </summary>
        public void SetData(int _produceId)
        {
            produceRef = ProduceDocTable.ProduceDocsByKey(_produceId);

            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(produceRef.Desc));

            // The function type is cast to sbyte to key the function-open table, and that row's
            // FunctionType decides the default unlock state.
            FunctionOpenDoc _doc = FunctionOpenDocTable.FunctionOpenDocsByKey((sbyte) produceRef.FunctionType);

            isUnlock = Singleton<UnlockFunctionMgr>.instance.IsUnlock(_doc.FunctionType, false);


            // Level sources replace the function unlock with the level's open state and rewrite
            // the name using the chapter Id and level number.
            switch (produceRef.ProduceType)
            {
                case EnumProduceType.NormalLevel:
                case EnumProduceType.EliteLevel:
                    LevelDoc _level = LevelDocTable.LevelDocsByKey(produceRef.Id);
                    isUnlock = Singleton<LevelMgr>.instance.IsOpenLevel(_level, false);
                    ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.getLanguage(produceRef.Desc,
                        ChapterDocTable.ChapterDocsByKey(_level.SceneChapterId).Id, _level.LevelNum));
                    break;
                case EnumProduceType.RecentlyNormalLevel:
                    isUnlock = true;
                    break;
            }

            // The lock overlay is shown exactly when the row is locked.
            ALUGUICommon.setGameObjEnable(wnd.goLock, !isUnlock);
        }
    }
}
