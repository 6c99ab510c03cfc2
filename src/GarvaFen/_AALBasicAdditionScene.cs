namespace GarvaFen
{
    /// <summary>
    /// A scene laid over the current one (loading, notices, masks); any number can be entered at once.
    /// </summary>
    public abstract class _AALBasicAdditionScene : _AALBasicSceneCore
    {
        protected _AALBasicAdditionScene(ALGameModule _module) : base(_module)
        {
        }
    }
}
