using SLGGame.RefData;

namespace SLGBattle
{
    /// <summary>
    /// The SkillLevel table row a cast keeps.
    /// </summary>
    public class SkillLevelData
    {
        public int Id;
        public string ActionName;

        public SkillLevelData(SkillLevel _ref)
        {
            Id = _ref.Id;
            ActionName = _ref.ActionName;
        }
    }
}
