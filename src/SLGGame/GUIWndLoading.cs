/*
 * Drives a top-layer loading screen whose progress runs on a 0–100 scale held in _m_Progress. On
 * show it picks a random localized tip. ShowWndInit and ShowWndInTime both set progress to 10 and
 * start a DOTween tween to 100 with OutCirc easing, lasting 1.5 s or the given time. Each tween
 * step calls OnUpdateVale to copy the value to the percent label and slider. SetSldVale instead
 * writes a 0–1 fraction straight to the widgets and leaves _m_Progress alone.
 */
using System;
using DG.Tweening;
using UnityEngine;
using GarvaFen;
using GameFramework;
          
namespace SLGGame
{
    public partial class GUIWndLoading : SLGBasicUIWnd<GUIWndLoading, GUIMonoLoading>
    {
        public GUIWndLoading () 
            : base (EALUIWndLayer.TOP)
        {}

        protected override string _monoAssetPath            { get { return GUIMonoLoading.assetPath; } }
        protected override string _monoObjName              { get { return GUIMonoLoading.objName; } }
        protected override ALResourceCore _resourceCore     { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone ()
        {
        }

        protected override void _onDiscard ()
        {
        }

        protected override void _onHideWnd ()
        {
        }

        protected override void _onShowWnd ()
        {
            // Unity's integer Random.Range excludes its upper bound, so with SkipInterfaceTipsNum
            // 4 the key is SkipInterface_tips1, 2 or 3.
            int randomNum = UnityEngine.Random.Range(1, RefData.GeneralTable.Instance.SkipInterfaceTipsNum);
            ALUGUICommon.setLabelTxt(wnd.txtTip, SLGLanguageSqlite.instance.GetLanguage("SkipInterface_tips" + randomNum));
        }

        public void ShowWndInit()
        {
            showWnd();
            _m_Progress = 10;
            // Draws the 10% state at once, before the tween's first update.
            OnUpdateVale();
            DOTween.To(() => this._m_Progress,
                x => this._m_Progress = x, 100, 1.5f).SetEase(Ease.OutCirc)
                .OnUpdate(OnUpdateVale);
        }

        public void ShowWndInTime(float _time)
        {
            _m_LoadingTime = _time;
            _m_Progress = 10;
            
            DOTween.To(() => this._m_Progress,
                    x => this._m_Progress = x, 100, _m_LoadingTime)
                .SetEase(Ease.OutCirc).OnUpdate(OnUpdateVale);
            
            showWnd();
            OnUpdateVale();
        }

        private void OnUpdateVale()
        {
            using (zstring.Block())
            {
                ALUGUICommon.setLabelTxt(wnd.txtSldVale, (zstring) _m_Progress + "%");
            }
            // Maps the 0–100 progress to the slider's 0–1 range, e.g. 55 becomes 0.55.
            wnd.SldLoading.value = _m_Progress * 0.01f;
        }

        public void SetSldVale(float _vale)
        {
            // Does nothing until the window has loaded. An input of 0.42 shows "42%". A running
            // tween overwrites this value on its next step.
            if(wnd != null)
            {
                using (zstring.Block())
                {
                    ALUGUICommon.setLabelTxt(wnd.txtSldVale, (zstring) (_vale * 100) + "%");
                }
                wnd.SldLoading.value = _vale;
            }
        }
    }
}
