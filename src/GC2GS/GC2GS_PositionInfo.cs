/*
 * Unlike the other info classes in this namespace, this one has setters, so a caller can build a
 * position and send it. writePackage emits serverId, x and y as three ints, and readPackage reads
 * them back in that same order.
 */
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A map position on a server.
    /// </summary>
    public class GC2GS_PositionInfo
    {
        private int _m_serverId;
        private int _m_x;
        private int _m_y;

        public int getServerId() { return _m_serverId; }
        public void setServerId(int _serverId) { _m_serverId = _serverId; }
        public int getX() { return _m_x; }
        public void setX(int _x) { _m_x = _x; }
        public int getY() { return _m_y; }
        public void setY(int _y) { _m_y = _y; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_serverId);
            _buf.putInt(_m_x);
            _buf.putInt(_m_y);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_serverId = _buf.getInt();
            _m_x = _buf.getInt();
            _m_y = _buf.getInt();
        }
    }
}
