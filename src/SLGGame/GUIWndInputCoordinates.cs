using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>Enter x and y (0 to 999 each) and fly the world map there.</summary>
    public class GUIWndInputCoordinates : SLGBasicUIWnd<GUIWndInputCoordinates, GUIMonoInputCoordinates>
    {
        protected override string _monoAssetPath
        {
            get { return GUIMonoInputCoordinates.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoInputCoordinates.objName; }
        }

        public GUIWndInputCoordinates() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnGo, _onClickGo);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _go => hideWnd());
        }

        public void SetCoordinate(string _x, string _y)
        {
            ALUGUICommon.setLabelTxt(wnd.inputX, _x);
            ALUGUICommon.setLabelTxt(wnd.inputY, _y);
        }

        private void _onClickGo(GameObject _go)
        {
            string x = wnd.inputX.text;
            string y = wnd.inputY.text;
            if (!Singleton<WorldMapMgr>.instance.ValidateCoordinate(x) || !Singleton<WorldMapMgr>.instance.ValidateCoordinate(y))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("CoordinateError"));
                return;
            }
            hideWnd();
            if (SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.isShow)
            {
                SLGBasicUIWnd<GUIWndMiniMap, GUIMonoMiniMap>.instance.hideWnd();
            }
            Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(int.Parse(x.Trim()), int.Parse(y.Trim())), true);
        }
    }
}
