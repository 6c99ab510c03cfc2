/*
 * Debug panel contract: a readable name and a Unity OnGUI call.
 */
namespace SLGGame
{
    public interface IDebug
    {
        string debugName { get;}
        void OnGUI();
    }
}
