/*
 * Sits on the raw image that shows the exhibited hero, so the hero can be turned by dragging and
 * reacts to clicks. _m_IsDrag is set by OnDrag and cleared in OnEndDrag; a click that arrives
 * while it is still true is ignored. A click plays an animation for a Model exhibition or forwards
 * to OnClickHero for an ActorUI one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace SLGGame
{
    public partial class HeroShowRawIcon : MonoBehaviour, IDragHandler,IPointerClickHandler,IEndDragHandler
    {
        private void Awake()
        {
            _rawImage = GetComponent<RawImage>();
            _rawImage.texture = Singleton<ActorExhibitionMgr>.instance.LoadTex;
        }

        public void OnDrag(PointerEventData eventData)
        {
            _m_IsDrag = true;
            if (Singleton<ActorExhibitionMgr>.instance.HeroExhibition != null && Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.Model)
            {
                Transform heroExhibition = Singleton<ActorExhibitionMgr>.instance.HeroExhibition.transform;
                // The horizontal drag delta becomes Y rotation in degrees, with its sign flipped:
                // dragging 10 pixels right turns the model by -10 degrees.
                heroExhibition.localEulerAngles = heroExhibition.localEulerAngles + new Vector3(0, -eventData.delta.x, 0);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (Singleton<ActorExhibitionMgr>.instance.HeroExhibition != null && !_m_IsDrag)
            {
                //点击英雄展出
                if (Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.Model)
                {
                    Singleton<ActorExhibitionMgr>.instance.PlayAnim();
                }
                else if (Singleton<ActorExhibitionMgr>.instance.ExhibitionType == ActorExhibitionType.ActorUI)
                {
                    Singleton<ActorExhibitionMgr>.instance.OnClickHero();
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            _m_IsDrag = false;
        }
    }
}
