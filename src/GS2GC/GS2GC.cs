// The namespace of the game server's messages to the client; the client names it but reads none of it.
namespace GS2GC
{
}
