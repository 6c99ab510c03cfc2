/*
 * Main-order dealer for order 0, passing 0 and 10 to its base and registering no sub-dealers.
 */
using ALBasicProtocolPack;


namespace SLGGame
{
    public class WCGLSMainDealer_000_BasicOp : ALBasicProtocolMainOrderDealer
    {
        public WCGLSMainDealer_000_BasicOp() : base(0, 10)
        {

        }
    }
}
