/*
 * Configures the tutorial scene to load through SLGGameResModule and do nothing extra once inited.
 */
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class WCGGTDSceneTutorial : _NORRADORBasicTDScene<WCGGTDSceneTutorial>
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
