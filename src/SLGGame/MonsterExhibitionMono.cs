/*
 * On Awake, plays the model's looping downward move animation on the MonsterExhibition object's
 * sprite animator.
 */
using UnityEngine;
using SLGGame;
using GarvaFen;
namespace SLGGame
{
    public partial class MonsterExhibitionMono : MonoBehaviour
    {

        void Awake()
        {
            if (actorAnim == null)
            {
                actorAnim = MonsterExhibition.GetComponent<WCGSpriteAnim>();
            }
            var _anim = WCGModel.GetAnim(EWCGActorState.MOVE, EWCGAnimDirection.DOWN);
            if (actorAnim != null && _anim != null)
            {
                // Key 2 merged with 1 identifies this clip in the animator.
                long tAnimType = ALCommon.mergeInt(2, 1);
                actorAnim.AddAnimation(tAnimType, _anim.frameTime, _anim.spriteList, true);
                actorAnim.Play(tAnimType);
            }
        }
    }
}
