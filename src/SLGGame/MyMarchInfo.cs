using GC2GS;

namespace SLGGame
{
    /// <summary>A march of one of the player's teams: the server's record and the team.</summary>
    public class MyMarchInfo
    {
        public int teamId;
        public GC2GS_MyWorldMarchInfo SeverMarchInfo;
        public MarchInfo marchInfo;

        /// <summary>Seconds the march's current stage takes, from its start to its arrival.</summary>
        public float TotalTime
        {
            get { return (null != marchInfo ? marchInfo : new MarchInfo(SeverMarchInfo)).GetNeetTime(); }
        }
    }
}
