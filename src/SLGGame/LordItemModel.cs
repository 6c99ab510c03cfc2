using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// One lord talent: its row in the master skill table.
    /// </summary>
    public class LordItemModel
    {
        public MasterSkillDoc RefData { get; private set; }

        public LordItemModel(int _refId)
        {
            RefData = MasterSkillDocTable.MasterSkillDocsByKey(_refId);
        }
    }
}
