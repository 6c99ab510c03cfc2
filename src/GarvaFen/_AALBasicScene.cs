namespace GarvaFen
{
    /// <summary>
    /// A main scene: entering it quits the current scene of its module and makes it the current one.
    /// </summary>
    public abstract class _AALBasicScene : _AALBasicSceneCore
    {
        protected _AALBasicScene(ALGameModule _module) : base(_module)
        {
        }

        protected override void _beforeEnter()
        {
            ALSceneCore.instance.setCurScene(this);
        }

        protected override void _afterQuit()
        {
            ALSceneCore.instance.clearCurScene(this);
        }
    }
}
