using TrueSync;

namespace SLGBattle
{
    public static class BattleExtensions
    {
        /// <summary>
        /// Centre to centre distance between two actors.
        /// </summary>
        public static FP GetTargetDis(this LogicEntity _self, LogicEntity _target)
        {
            return TSVector.Distance(_self.position.PosV3, _target.position.PosV3);
        }
    }
}
