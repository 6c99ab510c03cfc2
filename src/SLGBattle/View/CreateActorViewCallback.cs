/*
 * View-side creation callback receiving an ActorViewObj as its only argument.
 */
namespace SLGBattle.View
{
    public delegate void CreateActorViewCallback( ActorViewObj _obj );
}
