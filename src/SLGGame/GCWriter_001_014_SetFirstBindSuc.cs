/*
 * Has no fields, so main order 1 and sub order 14 alone identify the message; writePackage puts
 * nothing into the buffer and readPackage takes nothing from it.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 001_014 SetFirstBindSuc; make_001_014_SetFirstBindSuc builds it.
    /// </summary>
    public class GCWriter_001_014_SetFirstBindSuc : _IALProtocolStructure
    {
        public byte getMainOrder() { return 1; }
        public byte getSubOrder() { return 14; }

        /// <summary>
        /// Builds a new, empty instance; there is nothing to set.
        /// </summary>
        public static GCWriter_001_014_SetFirstBindSuc make_001_014_SetFirstBindSuc()
        {
            GCWriter_001_014_SetFirstBindSuc mes = new GCWriter_001_014_SetFirstBindSuc();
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
