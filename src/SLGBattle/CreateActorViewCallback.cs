/*
 * Callback taking an actor instance id and whether view creation succeeded.
 */
namespace SLGBattle
{
    public delegate void CreateActorViewCallback(uint _actorInstanceId, bool _succeed);
}
