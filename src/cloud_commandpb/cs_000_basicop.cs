using ALBasicProtocolPack;

namespace cloud_commandpb
{
    /// <summary>
    /// The basic operations (main order 0) shared by the servers.
    /// </summary>
    public class cs_000_basicop
    {
        /// <summary>
        /// 000_001: logs in again on a connection that was lost, with the uid and the relogin key.
        /// </summary>
        public class cs_reconect_loginpro : _IALProtocolStructure
        {
            public long uid;
            public string reloginKey;

            public byte getMainOrder()
            {
                return 0;
            }

            public byte getSubOrder()
            {
                return 1;
            }

            public void readPackage(ALProtocolBuffer _buf)
            {
                uid = _buf.getLong();
                reloginKey = _buf.getString();
            }

            public void writePackage(ALProtocolBuffer _buf)
            {
                _buf.putLong(uid);
                _buf.putString(reloginKey);
            }
        }
    }
}
