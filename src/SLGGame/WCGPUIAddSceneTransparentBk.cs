namespace SLGGame
{
    /// <summary>
    /// An empty scene laid over the stage while it changes; it has nothing to load.
    /// </summary>
    public class WCGPUIAddSceneTransparentBk : _NORRADORBasicAdditionUIScene<WCGPUIAddSceneTransparentBk>
    {
        protected override void _onEnterScene()
        {
            setSceneInited();
        }

        protected override void _onQuitScene()
        {
        }

        protected override void _onSceneInited()
        {
        }
    }
}
