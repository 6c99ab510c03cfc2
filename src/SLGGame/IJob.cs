/*
 * Minimal job contract whose only member is a parameterless Deal call.
 */
namespace SLGGame
{
    public interface IJob
    {
        void Deal();
    }
}
