/*
 * Path-finding contract run over the battle Contexts, with an exception hook.
 */
namespace SLGBattle
{
    using System;

    public interface IPathFinding
    {
        void Exception(System.Exception e);

        void Findpath( Contexts _contexts );
    }
}
