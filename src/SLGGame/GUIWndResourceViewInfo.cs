/*
 * Popup window showing the details of one resource point: description, level, type name, picture
 * and the item it rewards. InitInfo fills everything from the resource's reference data and can be
 * called right after showWnd, as the radar row's view button does. The close button only hides the
 * window. Helpers for the icon and the reward slots are built once at init and released on
 * discard.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndResourceViewInfo : SLGBasicUIWnd<GUIWndResourceViewInfo, GUIMonoResourceViewInfo>
    {
        //物品容器
        List<GUIWndBackpackItem> gUIWndBackpackItemList;
        //图标控制器
        WCGGuiWndSprite imgViewIcon;
        
        /// <summary>
        /// The wrapper list is created empty here and filled at init, one wrapper per reward slot.
        /// </summary>
        public GUIWndResourceViewInfo() : base(EALUIWndLayer.ADDITION)
        {
            gUIWndBackpackItemList = new List<GUIWndBackpackItem>();
        }
		
        protected override string _monoAssetPath
        {
            get { return GUIMonoResourceViewInfo.assetPath; }
        }
		
        protected override string _monoObjName
        {
            get { return GUIMonoResourceViewInfo.objName; }
        }
		
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }
        
        protected override void _onWndInitDone()
        {
            // The icon helper exists only if the view has the image, so InitInfo checks it for
            // null.
            if (null != wnd.imgViewIcon)
            {
                imgViewIcon = new WCGGuiWndSprite(wnd.imgViewIcon);
            }
            // Wrappers follow the order of wnd.rewardList, so the same index addresses a slot in
            // both.
            for (int i = 0; i < wnd.rewardList.Count; i++)
            {
                gUIWndBackpackItemList.Add(new GUIWndBackpackItem(wnd.rewardList[i]));
            }
            wnd.btnClosed.combineBtnClick(BtnClosedOnClick);
        }
        
        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }
        
        /// <summary>
        /// Fills the window for one resource point. It relies on the wrappers built at init.
        /// </summary>
        public void InitInfo(ResourceInfo _resInfo)
        {
            // A null resource logs an error and leaves the previous contents on screen.
            if (_resInfo == null)
            {
                Debug.LogError(StringUtil.StringBuild("找不到该点资源！"));
                return;
            }
            wnd.txtDes.setLabelTxt(SLGLanguageSqlite.instance.GetLanguage(_resInfo.SourceRef.Des));
            // The localized "Level" text is used as a format pattern, with the level as its
            // argument.
            wnd.txtLevel.setLabelTxt(string.Format(SLGLanguageSqlite.instance.GetLanguage("Level"), _resInfo.SourceRef.Level));
            // Enum.Parse maps the resource type by name to a MapObjectElement and throws if no
            // member has that name.
            wnd.txtName.setLabelTxt(GroundMapObjectRef.GetObjectElementName((MapObjectElement)Enum.Parse(typeof(MapObjectElement), _resInfo.SourceRef.Type.ToString())));
            if (imgViewIcon != null)
            {
                imgViewIcon.showWnd();
                imgViewIcon.setTexture(_resInfo.SourceRef.SpriteName(0).Value.MainId, _resInfo.SourceRef.SpriteName(0).Value.SubId);
            }

            // Only the first slot shows a reward, the item named by RewardId. With three slots,
            // slot 0 is filled and slots 1 and 2 are hidden.
            for (int i = 0; i < gUIWndBackpackItemList.Count; i++)
            {
                if (i < 1)
                {      
                    var itemRef = ItemTable.ItemsByKey(_resInfo.SourceRef.RewardId);
                    var itemInfo = new ItemInfo();
                    itemInfo.SetData(itemRef.Id);
                    gUIWndBackpackItemList[i].SetResItemData(itemInfo);
                    wnd.rewardList[i].setGameObjEnable(true);
                }
                else
                {
                    wnd.rewardList[i].setGameObjEnable(false);
                }
            }
        }
        
        protected override void _onShowWnd()
        {
        }
        
        protected override void _onHideWnd()
        {
        }
        
        protected override void _onReset()
        {

        }
        
        /// <summary>
        /// Releases the icon helper and every reward wrapper.
        /// </summary>
        protected override void _onDiscard()
        {
            if (imgViewIcon != null)
            {
                imgViewIcon.discard();
            }

            imgViewIcon = null;
            for (int i = 0; i < gUIWndBackpackItemList.Count; i++)
            {
                gUIWndBackpackItemList[i].discard();
            }
            // Emptying the list keeps the discarded wrappers from being used again; init adds new
            // ones.
            gUIWndBackpackItemList.Clear();
        }
    }
}
