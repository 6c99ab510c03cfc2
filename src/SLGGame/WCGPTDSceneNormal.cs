/*
 * Login scene that loads through WCGPlatResCore and, once the scene has initialized, applies the
 * camera settings from the login common info.
 */
using GarvaFen;
using XLua;

namespace SLGGame
{
    // 一个默认载入模式的3D场景
    [Hotfix]
    public class WCGPTDSceneNormal : _NORRADORBasicTDScene<WCGPTDSceneNormal>
    {
        protected override ALResourceCore _resourceCore
        {
            get
            {
                return WCGPlatResCore.instance;
            }
        }

        protected override void _onSceneInited()
        {
            WCGCameraController.instance.setCamera(WCGPLoginCommonInfo.instance.obj.cameraSettingInfo);
        }
    }
}
