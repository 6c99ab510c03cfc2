using GC2GS.p030_GiftOp;

namespace SLGGame
{
    /// <summary>
    /// Builds the game server requests of group 030: gift bags.
    /// </summary>
    public class Writer_030_GiftOp
    {
        public static GC2GS_030_001_GiftInfoList make_001_GiftInfoList()
        {
            return new GC2GS_030_001_GiftInfoList();
        }
    }
}
