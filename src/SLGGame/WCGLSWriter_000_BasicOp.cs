/*
 * Declares the SLGGame class WCGLSWriter_000_BasicOp, which has no members.
 */
using System.Net.Sockets;
using GarvaFen;


namespace SLGGame {
public class WCGLSWriter_000_BasicOp {
}
}
