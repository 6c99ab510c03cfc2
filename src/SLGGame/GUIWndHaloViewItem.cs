/*
 * Fills one halo card from the halo table: icon, localized name and description, and a row for
 * each halo attribute. Attribute row wrappers are built at init, one for each prefab row.
 * InitHaloInfo shows row i only when i is below the halo's attribute count and hides the rest.
 * Discard releases the icon wrapper, and reset frees only its shown texture.
 */
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    public partial class GUIWndHaloViewItem : _ATALBasicUISubWnd<GUIMonoHaloViewItem>
    {
        public GUIWndHaloViewItem(GUIMonoHaloViewItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // The icon wrapper and row wrappers are created once; row wrapper i pairs with prefab
            // row i.
            _m_HaloIcon = new WCGGuiWndSprite(wnd.imgHaloIcon);
            _m_SoliderAttributeList = new List<GUIWndSoliderAttribute>();
            for (int i = 0; i < wnd.gUIMonoSoliderAttributeList.Count; i++)
            {
                GUIWndSoliderAttribute attribute = new GUIWndSoliderAttribute(wnd.gUIMonoSoliderAttributeList[i]);
                _m_SoliderAttributeList.Add(attribute);
            }
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_HaloIcon != null)
            {
                _m_HaloIcon.discard();
                // Nulling after discard makes a later discard call do nothing.
                _m_HaloIcon = null;
            }
        }

        protected override void _onReset()
        {
            if (_m_HaloIcon != null)
            {
                // Frees only the shown texture and keeps the wrapper for the next InitHaloInfo.
                _m_HaloIcon.discardShowTexture();
            }
        }

        public void InitHaloInfo(int _haloID)
        {
            RefData.HaloDoc haloDoc = RefData.HaloDocTable.HaloDocsByKey(_haloID);
            _m_HaloIcon.setTexture(haloDoc.HaloIcon.Value.MainId, haloDoc.HaloIcon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtHaloName, SLGLanguageSqlite.instance.GetLanguage(haloDoc.HaloName));
            ALUGUICommon.setLabelTxt(wnd.txtHaloDes, SLGLanguageSqlite.instance.GetLanguage(haloDoc.HaloIntroduce));
            // Loops over prefab rows, not attributes: 4 rows and 2 attributes fill rows 0 and 1
            // and hide rows 2 and 3. Attributes past the row count are not shown.
            for (int i = 0; i < wnd.gUIMonoSoliderAttributeList.Count; i++)
            {
                if (i < haloDoc.HaloAttributeLength)
                {
                    ALUGUICommon.setGameObjEnable(_m_SoliderAttributeList[i].getGameObj(), true);
                    _m_SoliderAttributeList[i].InitHero(haloDoc.HaloAttribute(i).Value);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(_m_SoliderAttributeList[i].getGameObj(), false);
                }
            }
        }
    }
}
