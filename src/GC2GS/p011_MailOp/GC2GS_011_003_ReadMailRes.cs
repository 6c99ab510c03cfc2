/*
 * Response for main order 11, sub order 3, with one mail's details: id, title, content, send time,
 * x and y values, monster id, details id and battle record. Nine fields go through the buffer in
 * one fixed order, and readPackage is the only place that sets them.
 */
using ALBasicProtocolPack;

namespace GC2GS.p011_MailOp
{
    /// <summary>
    /// GS -> GC 011_003 ReadMailRes: the answer to ReadMail, the mail's details (text as UTF-8 bytes, the
    /// battle record as its raw string's bytes).
    /// </summary>
    public class GC2GS_011_003_ReadMailRes : _IALProtocolStructure
    {
        private long _m_mailId;
        private string _m_title;
        /// <summary>
        /// The content is kept as raw bytes, not a string, and goes through putBytes and getBytes.
        /// </summary>
        private byte[] _m_content;
        private long _m_sendTime;
        private int _m_x;
        private int _m_y;
        private int _m_monsterId;
        private long _m_detailsId;
        private byte[] _m_battleRecord;

        public byte getMainOrder() { return 11; }
        public byte getSubOrder() { return 3; }

        public long getMailId() { return _m_mailId; }
        public string getTitle() { return _m_title; }
        /// <summary>
        /// Both byte-array getters return the stored array itself, so changes a caller makes to it
        /// are seen by this message.
        /// </summary>
        public byte[] getContent() { return _m_content; }
        public long getSendTime() { return _m_sendTime; }
        public int getX() { return _m_x; }
        public int getY() { return _m_y; }
        public int getMonsterId() { return _m_monsterId; }
        public long getDetailsId() { return _m_detailsId; }
        public byte[] getBattleRecord() { return _m_battleRecord; }

        /// <summary>
        /// Mixed types make the order matter. Putting the send time before the content, for
        /// example, would have the reader take the long's bytes as part of the byte array.
        /// </summary>
        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putLong(_m_mailId);
            _buf.putString(_m_title);
            _buf.putBytes(_m_content);
            _buf.putLong(_m_sendTime);
            _buf.putInt(_m_x);
            _buf.putInt(_m_y);
            _buf.putInt(_m_monsterId);
            _buf.putLong(_m_detailsId);
            _buf.putBytes(_m_battleRecord);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_mailId = _buf.getLong();
            _m_title = _buf.getString();
            _m_content = _buf.getBytes();
            _m_sendTime = _buf.getLong();
            _m_x = _buf.getInt();
            _m_y = _buf.getInt();
            _m_monsterId = _buf.getInt();
            _m_detailsId = _buf.getLong();
            _m_battleRecord = _buf.getBytes();
        }
    }
}
