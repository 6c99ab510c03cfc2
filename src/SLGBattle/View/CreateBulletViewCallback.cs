/*
 * View-side creation callback receiving a BulletViewObj as its only argument.
 */
namespace SLGBattle.View
{
    public delegate void CreateBulletViewCallback( BulletViewObj _obj );    
}
