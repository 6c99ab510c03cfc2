/*
 * Configures the battle scene to load through SLGGameResModule and do nothing extra once the scene
 * is inited.
 */
using GarvaFen;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// 战斗表演场景
    /// </summary>
    [Hotfix]
    public class WCGGTDSceneBattle : _NORRADORBasicTDScene<WCGGTDSceneBattle>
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
