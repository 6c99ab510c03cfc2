// The namespace of the game server's gate messages; the messages themselves are global (WCGGS2GC_001_*).
namespace WCGGS2GC.p001_BasicOp
{
}
