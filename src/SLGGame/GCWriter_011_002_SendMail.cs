/*
 * Packs message 11/2, which carries a list of ids, a title, a byte content and a mail type. The
 * factory stores the given references as they are, without copying them. writePackage and
 * readPackage use the same field order, and the list goes first with its count in front of it.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 011_002 SendMail; make_011_002_SendMail builds it.
    /// </summary>
    public class GCWriter_011_002_SendMail : _IALProtocolStructure
    {
        private List<long> _m_ridList;
        private string _m_title;
        private byte[] _m_content;
        private int _m_mailType;

        public byte getMainOrder() { return 11; }
        public byte getSubOrder() { return 2; }

        public List<long> getRidList() { return _m_ridList; }
        public string getTitle() { return _m_title; }
        public byte[] getContent() { return _m_content; }
        public int getMailType() { return _m_mailType; }

        public static GCWriter_011_002_SendMail make_011_002_SendMail(List<long> _ridList, string _title, byte[] _content, int _mailType)
        {
            GCWriter_011_002_SendMail mes = new GCWriter_011_002_SendMail();
            mes._m_ridList = _ridList;
            mes._m_title = _title;
            mes._m_content = _content;
            mes._m_mailType = _mailType;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // A count prefix lets the reader know how many longs follow. A null list is written as
            // count 0, so the reader rebuilds it as an empty list and not as null. For example,
            // ids {5, 9} go out as 2, 5, 9.
            _buf.putInt(null == _m_ridList ? 0 : _m_ridList.Count);
            // The null check sits in the loop condition, so a null list writes no entries and
            // matches the count of 0 written above.
            for (int i = 0; null != _m_ridList && i < _m_ridList.Count; i++)
            {
                _buf.putLong(_m_ridList[i]);
            }
            // The title, content and mail type come after the list in this order, and readPackage
            // reads them back in the same order.
            _buf.putString(_m_title);
            _buf.putBytes(_m_content);
            _buf.putInt(_m_mailType);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            int ridListCount = _buf.getInt();
            // The count is used as the list's initial capacity, and the loop then adds exactly
            // that many longs.
            _m_ridList = new List<long>(ridListCount);
            for (int i = 0; i < ridListCount; i++)
            {
                _m_ridList.Add(_buf.getLong());
            }
            _m_title = _buf.getString();
            _m_content = _buf.getBytes();
            _m_mailType = _buf.getInt();
        }
    }
}
