/*
 * Has no payload: main order 10 and sub order 33 identify it, and writePackage and readPackage
 * leave the buffer untouched.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_033 GuildHelpList; make_010_033_GuildHelpList builds it.
    /// </summary>
    public class GCWriter_010_033_GuildHelpList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 33; }

        /// <summary>
        /// Each call returns a new, empty instance.
        /// </summary>
        public static GCWriter_010_033_GuildHelpList make_010_033_GuildHelpList()
        {
            GCWriter_010_033_GuildHelpList mes = new GCWriter_010_033_GuildHelpList();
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
