namespace SLGGame
{
    /// <summary>
    /// Readies the waiting circle: the scene is inited once its window is loaded.
    /// </summary>
    public class GUIAddSceneCircle : _NORRADORBasicAdditionUIScene<GUIAddSceneCircle>
    {
        protected override void _onEnterScene()
        {
            SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.load(setSceneInited);
        }

        protected override void _onQuitScene()
        {
            SLGBasicUIWnd<PGUIWndCircle, PGUIMonoCircle>.instance.hideWnd();
        }

        protected override void _onSceneInited()
        {
        }
    }
}
