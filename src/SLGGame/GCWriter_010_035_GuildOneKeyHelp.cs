/*
 * Has no fields, so main order 10 and sub order 35 alone identify the message; writePackage and
 * readPackage move nothing.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_035 GuildOneKeyHelp; make_010_035_GuildOneKeyHelp builds it.
    /// </summary>
    public class GCWriter_010_035_GuildOneKeyHelp : _IALProtocolStructure
    {
        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 35; }

        /// <summary>
        /// Each call returns a new, empty instance.
        /// </summary>
        public static GCWriter_010_035_GuildOneKeyHelp make_010_035_GuildOneKeyHelp()
        {
            GCWriter_010_035_GuildOneKeyHelp mes = new GCWriter_010_035_GuildOneKeyHelp();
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
