using ALBasicProtocolPack;

namespace WCGGC2LS.p001_BasicOp
{
    /// <summary>
    /// LS 001_002: asks to enter the game (the answer names the gate).
    /// </summary>
    public class WCGGC2LS_001_002_EnterGame : _IALProtocolStructure
    {
        public WCGGC2LS_001_002_EnterGame()
        {
        }

        public byte getMainOrder()
        {
            return 1;
        }

        public byte getSubOrder()
        {
            return 2;
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
        }

        public void writePackage(ALProtocolBuffer _buf)
        {
        }
    }
}
