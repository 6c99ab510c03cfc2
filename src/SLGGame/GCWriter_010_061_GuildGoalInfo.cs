/*
 * Describes message 10/61, which carries no fields. The factory only returns a new instance, and
 * writePackage and readPackage leave the buffer untouched, so nothing but its order pair tells
 * this message apart.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_061 GuildGoalInfo; make_010_061_GuildGoalInfo builds it.
    /// </summary>
    public class GCWriter_010_061_GuildGoalInfo : _IALProtocolStructure
    {
        /// <summary>
        /// The main and sub order, 10 and 61, are the only things that identify this empty message.
        /// </summary>
        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 61; }

        public static GCWriter_010_061_GuildGoalInfo make_010_061_GuildGoalInfo()
        {
            GCWriter_010_061_GuildGoalInfo mes = new GCWriter_010_061_GuildGoalInfo();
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
