/*
 * Carries a help type, a target id and a ref id as three ints under main order 10, sub order 38.
 * make_010_038_GuildRequestHelp sets them, writePackage puts them in that order, and readPackage
 * takes them back the same way.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 010_038 GuildRequestHelp; make_010_038_GuildRequestHelp builds it.
    /// </summary>
    public class GCWriter_010_038_GuildRequestHelp : _IALProtocolStructure
    {
        private int _m_helpType;
        private int _m_targetId;
        private int _m_refId;

        public byte getMainOrder() { return 10; }
        public byte getSubOrder() { return 38; }

        public int getHelpType() { return _m_helpType; }
        public int getTargetId() { return _m_targetId; }
        public int getRefId() { return _m_refId; }

        /// <summary>
        /// All three ints are stored as given, with no check of type or ids.
        /// </summary>
        public static GCWriter_010_038_GuildRequestHelp make_010_038_GuildRequestHelp(int _helpType, int _targetId, int _refId)
        {
            GCWriter_010_038_GuildRequestHelp mes = new GCWriter_010_038_GuildRequestHelp();
            mes._m_helpType = _helpType;
            mes._m_targetId = _targetId;
            mes._m_refId = _refId;
            return mes;
        }

        /// <summary>
        /// All three fields are ints, so a wrong order would not change the size, only which field
        /// gets which value; readPackage must keep help type, target id, ref id.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_helpType);
            _buf.putInt(_m_targetId);
            _buf.putInt(_m_refId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_helpType = _buf.getInt();
            _m_targetId = _buf.getInt();
            _m_refId = _buf.getInt();
        }
    }
}
