using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Battlefield layout and speeds. The field runs along y: attackers start near 0 and walk
    /// toward +y, defender wave i stands at FirstEnemyLine + i * BattleGroundDistance.
    /// </summary>
    public static class DMBattleConstant
    {
        public static readonly FP FirstEnemyLine = 16;
        public static readonly FP BattleGroundDistance = 30;

        // Soldiers rest this far behind the hero they follow.
        public static readonly FP BackOfThePosOffSet = 2;
        // Valocity coefficients: the fighting pace and the faster march between waves.
        public static readonly FP DefaultSpeed = 3;
        public static readonly FP AdditionSpeed = 5;
        // Soldiers' move speed in hundredths, the RVO agents' default top speed.
        public static readonly FP GeneralMoveSpeed = 300;

        public static readonly TSVector2[] MyTeamToBattlePos =
        {
            new TSVector2(0, 0), new TSVector2(-4, 0), new TSVector2(4, 0), new TSVector2(-2, -4), new TSVector2(2, -4),
        };

        public static readonly TSVector2[][] EnemyBattlePos =
        {
            wave(0), wave(1), wave(2),
        };

        // Index 0 is the attacker's ordnance, index i + 1 the one of defender wave i.
        public static readonly TSVector2[] ApparatusPos =
        {
            new TSVector2(0, -8), new TSVector2(0, FirstEnemyLine + 8), new TSVector2(0, FirstEnemyLine + BattleGroundDistance + 8), new TSVector2(0, FirstEnemyLine + BattleGroundDistance * 2 + 8),
        };

        public static readonly TSVector2[] DefendWallPos =
        {
            new TSVector2(0, FirstEnemyLine - 4),
        };

        public static readonly TSVector2[] DefendTowerPos =
        {
            new TSVector2(-6, FirstEnemyLine - 2), new TSVector2(6, FirstEnemyLine - 2),
        };

        static TSVector2[] wave(int _i)
        {
            FP y = FirstEnemyLine + BattleGroundDistance * _i;
            return new TSVector2[]
            {
                new TSVector2(0, y), new TSVector2(-4, y), new TSVector2(4, y), new TSVector2(-2, y + 4), new TSVector2(2, y + 4),
            };
        }
    }
}
