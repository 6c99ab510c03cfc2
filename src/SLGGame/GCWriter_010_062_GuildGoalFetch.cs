/*
 * Describes message 10/62, which has no body. The factory returns a bare instance, and both
 * packing methods do nothing, so the order pair is its whole identity.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_062 GuildGoalFetch; make_010_062_GuildGoalFetch builds it.
    /// </summary>
    public class GCWriter_010_062_GuildGoalFetch : _IALProtocolStructure
    {
        /// <summary>
        /// With no fields, the main and sub order, 10 and 62, are all that marks this message.
        /// </summary>
        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 62; }

        public static GCWriter_010_062_GuildGoalFetch make_010_062_GuildGoalFetch()
        {
            GCWriter_010_062_GuildGoalFetch mes = new GCWriter_010_062_GuildGoalFetch();
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }
    }
}
