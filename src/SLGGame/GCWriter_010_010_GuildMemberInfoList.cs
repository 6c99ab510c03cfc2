/*
 * Has no payload: main order 10 and sub order 10 identify it, and writePackage and readPackage
 * neither put nor get anything.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_010 GuildMemberInfoList; make_010_010_GuildMemberInfoList builds it.
    /// </summary>
    public class GCWriter_010_010_GuildMemberInfoList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 10; }

        /// <summary>
        /// Each call returns a new, empty instance with nothing to fill.
        /// </summary>
        public static GCWriter_010_010_GuildMemberInfoList make_010_010_GuildMemberInfoList()
        {
            GCWriter_010_010_GuildMemberInfoList mes = new GCWriter_010_010_GuildMemberInfoList();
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
