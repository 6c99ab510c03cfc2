namespace SLGBattle
{
    /// <summary>
    /// The recording of a live battle: each frame's commands go to the recorder on that frame,
    /// and the record is finished when the battle ends.
    /// </summary>
    public class RecorderSystems : Feature
    {
        public RecorderSystems(Contexts _contexts) : base("RecorderSystems")
        {
            Add(new RecordCommandSystem(_contexts));
            Add(new RecordEventSystem(_contexts));
            Add(new RecorderSystem(_contexts));
        }
    }
}
