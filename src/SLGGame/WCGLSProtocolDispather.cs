/// <summary>
/// 
/// 命令字：0000 - 0999
/// 
/// 主命令字：0000
/// 000~099 		基础模块 	WCGLSProtocolOp_000_Basic
/// 000_000_开头的命令为通信相关，心跳、容错机制与超时等.
/// </summary>

namespace SLGGame {
public class WCGLSProtocolDispather : ALBasicProtocolPack.ALBasicProtocolDispather {
    /// <summary>
    /// Registers the handlers for the basic (000) and login (001) command groups that route
    /// messages coming from WCGLSClientListener.receiveMes.
    /// </summary>
    public WCGLSProtocolDispather()
        : base() {

        //WCGLSProtocolOp_000_Basic
        RegProtocol(new WCGLSMainDealer_000_BasicOp());

        RegProtocol(new WCGLSMainDealer_001_LoginOp());
    }
}
}
