/*
 * Fills one hero row of the battle details with the hero icon, a slider bar and the raw number for
 * one statistic. The owner calls InitializeInfo on every toggle change, passing the hero's value
 * and the maximum shared by both teams. The lifecycle hooks do nothing.
 */
using GarvaFen;
using UnityEngine;
using SLGBattle;
namespace SLGGame
{
    public partial class GUIWndArenaHeroDetailsItem : _ATALBasicUISubWnd<GUIMonoArenaHeroDetailsItem>
    {
        public GUIWndArenaHeroDetailsItem(GUIMonoArenaHeroDetailsItem _wnd) : base(_wnd)
        {
            _m_HeroIconItem = new GUIWndHeroIconItem(wnd.heroIconItem);
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
        }

        protected override void _onReset()
        {
        }

        public void InitializeInfo(HeroServerData _info,int _curVale,int _maxVale,StatisticsType _type)
        {
            // Each statistic has its own fill object. The chosen one becomes the slider's fillRect
            // and the other two are hidden, so only one fill shows. A type outside the three cases
            // keeps the previous fill.
            switch (_type)
            {
                case StatisticsType.BRUISE:
                    wnd.sldProgressBar.fillRect = wnd.goFilldtf;
                    ALUGUICommon.setGameObjEnable(wnd.goFilldtf, true);
                    ALUGUICommon.setGameObjEnable(wnd.goFilladd, false);
                    ALUGUICommon.setGameObjEnable(wnd.goFillatk, false);
                    break;
                case StatisticsType.CURE:
                    wnd.sldProgressBar.fillRect = wnd.goFilladd;
                    ALUGUICommon.setGameObjEnable(wnd.goFilldtf, false);
                    ALUGUICommon.setGameObjEnable(wnd.goFilladd, true);
                    ALUGUICommon.setGameObjEnable(wnd.goFillatk, false);
                    break;
                case StatisticsType.DPS:
                    wnd.sldProgressBar.fillRect = wnd.goFillatk;
                    ALUGUICommon.setGameObjEnable(wnd.goFilldtf, false);
                    ALUGUICommon.setGameObjEnable(wnd.goFilladd, false);
                    ALUGUICommon.setGameObjEnable(wnd.goFillatk, true);
                    break;
            }
            _m_HeroIconItem.SetItemInfo(_info.HeroId, _info.Level, _info.StarLevel);
            // A zero maximum gives an empty bar instead of dividing by zero. Otherwise the bar is
            // the ratio: for example, 600 of 1200 gives 0.5.
            wnd.sldProgressBar.value = (_maxVale != 0)? (float)_curVale / (float)_maxVale : 0;
            // The label shows the raw value rather than the ratio.
            ALUGUICommon.setLabelTxt(wnd.txtNumber, _curVale);
        }
    }
}
