namespace SLGBattle
{
    /// <summary>
    /// A replay's commands, put back on the frames they were recorded on.
    /// </summary>
    public class ReplaySytems : Feature
    {
        public ReplaySytems(Contexts _contexts) : base("ReplaySytems")
        {
            Add(new ReplaySystem(_contexts));
        }
    }
}
