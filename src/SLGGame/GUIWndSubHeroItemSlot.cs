/*
 * Represents one indexed hero slot that holds a hero item view and a sign button. SetItem resets
 * the slot and stores the hero id. It shows the item with its data, plus the sign button, only
 * when the id is nonzero and hero data is found; id 0 or missing data hides both. Clicks on the
 * slot or on the sign pass the slot index to optional delegates, so the owner decides what each
 * click does.
 */
namespace SLGGame
{
    using GarvaFen;
    using HeroModule;
    using System;
    using UnityEngine;

    public partial class GUIWndSubHeroItemSlot : _ATALBasicUISubWnd<GUIMonoSubHeroItemSlot>
    {
        public GUIWndSubHeroItemSlot(GUIMonoSubHeroItemSlot _wnd, int _index) : base(_wnd)
        {
            // The index is fixed at construction and handed back on every click.
            this.slotIndex = _index;
        }

        private void Clear()
        {
            // Clear hides the sign, and SetItem re-enables it only after hero data is loaded.
            ALUGUICommon.setGameObjDisable(base.wnd.btnItemSign);
            this.item.resetWnd();
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != base.wnd.monoItem)
            {
                this.item = new GUIWndHeroSelectNewItem(base.wnd.monoItem);
            }
            ALUGUICommon.combineBtnClick(base.wnd.btnClick, new Action<GameObject>(this.OnClickItem));
            ALUGUICommon.combineBtnClick(base.wnd.btnItemSign, new Action<GameObject>(this.OnClickItemSign));
        }

        private void OnClickItem(GameObject _go)
        {
            // Without an assigned handler, a click does nothing.
            if (this._m_dClickItemDelegate != null)
            {
                this._m_dClickItemDelegate.Invoke(this.slotIndex);
            }
        }

        private void OnClickItemSign(GameObject _go)
        {
            if (this._m_dClickItemSignDelegate != null)
            {
                this._m_dClickItemSignDelegate.Invoke(this.slotIndex);
            }
        }

        public void SetItem(int _heroId)
        {
            this.Clear();
            // The id is stored even when no data is found, so HeroId can return an id the slot is
            // not displaying.
            this.heroId = _heroId;
            // Id 0 hides the item and the sign without any data lookup.
            if (_heroId == 0)
            {
                this.item.hideWnd();
                ALUGUICommon.setGameObjDisable(base.wnd.btnItemSign);
            }
            else if (this.item != null)
            {
                // A null result takes the same hide path as id 0.
                DataHero dataHero = BizHero.GetDataHero(_heroId);
                if (dataHero != null)
                {
                    this.item.SetData(dataHero);
                    this.item.showWnd();
                    ALUGUICommon.setGameObjEnable(base.wnd.btnItemSign);
                }
                else
                {
                    this.item.hideWnd();
                    ALUGUICommon.setGameObjDisable(base.wnd.btnItemSign);
                }
            }
        }

        public int HeroId
        {
            get
            {
                return this.heroId;
            }
        }
    }
}
