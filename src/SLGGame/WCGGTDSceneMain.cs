/*
 * Configures the main 3D scene, entered by WCGGStageMain, to load through SLGGameResModule with no
 * extra init step.
 */
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class WCGGTDSceneMain : _NORRADORBasicTDScene<WCGGTDSceneMain>
    {
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }


        protected override void _onSceneInited()
        {
        }
    }
}
