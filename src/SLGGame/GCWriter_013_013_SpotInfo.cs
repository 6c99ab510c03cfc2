/*
 * Packs message 13/13, which carries three strings: client version, info and channel. The factory
 * stores all three. writePackage puts them in that fixed order, and readPackage takes them back in
 * the same order into the same fields.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// GC -> GS 013_013 SpotInfo; make_013_013_SpotInfo builds it.
    /// </summary>
    public class GCWriter_013_013_SpotInfo : _IALProtocolStructure
    {
        private string _m_clientVersion;
        private string _m_info;
        private string _m_channel;

        public byte getMainOrder() { return 13; }
        public byte getSubOrder() { return 13; }

        public string getClientVersion() { return _m_clientVersion; }
        public string getInfo() { return _m_info; }
        public string getChannel() { return _m_channel; }

        public static GCWriter_013_013_SpotInfo make_013_013_SpotInfo(string _clientVersion, string _info, string _channel)
        {
            GCWriter_013_013_SpotInfo mes = new GCWriter_013_013_SpotInfo();
            mes._m_clientVersion = _clientVersion;
            mes._m_info = _info;
            mes._m_channel = _channel;
            return mes;
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
            // The order is client version, then info, then channel. The buffer has no field names,
            // so swapping any two lines here without changing readPackage would put each value
            // into the wrong field.
            _buf.putString(_m_clientVersion);
            _buf.putString(_m_info);
            _buf.putString(_m_channel);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            // The reads mirror writePackage one for one. For example, the second string read
            // always lands in _m_info.
            _m_clientVersion = _buf.getString();
            _m_info = _buf.getString();
            _m_channel = _buf.getString();
        }
    }
}
