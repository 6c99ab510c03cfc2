/*
 * Has no payload: main order 9 and sub order 1 identify it, and both writePackage and readPackage
 * leave the buffer untouched.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 009_001 BookmarkList; make_009_001_BookmarkList builds it.
    /// </summary>
    public class GCWriter_009_001_BookmarkList : _IALProtocolStructure
    {
        public byte getMainOrder() { return 9; }
        public byte getSubOrder() { return 1; }

        /// <summary>
        /// Each call returns a new, empty instance.
        /// </summary>
        public static GCWriter_009_001_BookmarkList make_009_001_BookmarkList()
        {
            GCWriter_009_001_BookmarkList mes = new GCWriter_009_001_BookmarkList();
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
