using GC2GS.p013_MainCityOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 013 about cities: the player's prosperity and a look at another city.
    /// </summary>
    public class Writer_013_MainCity
    {
        public static GC2GS_013_001_RestoreProsperity make_013_001_RestoreProsperity()
        {
            return new GC2GS_013_001_RestoreProsperity();
        }

        public static GC2GS_013_009_LookOverOtherCity make_013_009_LookOverOtherCity(long _uid)
        {
            GC2GS_013_009_LookOverOtherCity mes = new GC2GS_013_009_LookOverOtherCity();
            mes.setUid(_uid);
            return mes;
        }
    }
}
