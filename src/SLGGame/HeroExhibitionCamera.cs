/*
 * Points a hero display camera at the render texture held by ActorExhibitionMgr, asking the
 * manager to create that texture when it is missing, and turns the camera object on and off.
 */
using UnityEngine;

namespace SLGGame
{
    public partial class HeroExhibitionCamera : MonoBehaviour
    {
        void Start()
        {
            _cam = GetComponent<Camera>();
        }

        void DoActive()
        {
            if (ActorExhibitionMgr.instance.LoadTex == null)
            {
                _cam.enabled = false;
                return;
            }
            gameObject.SetActive(true);

            if (!_cam.enabled)
            {
                _cam.enabled = true;
            }

            if (_cam.targetTexture != ActorExhibitionMgr.instance.LoadTex)
            {
                _cam.targetTexture = ActorExhibitionMgr.instance.LoadTex;
            }
        }

        public void Active()
        {
            // Active can run before Start on an inactive object, so the camera is fetched here as
            // well.
            if (_cam == null)
            {
                _cam = GetComponent<Camera>();
            }

            if (ActorExhibitionMgr.instance.LoadTex == null)
            {
                // DoActive is passed as the callback and also called right away; while the texture
                // is still null, that call only disables the camera, and a later call through the
                // callback can enable it.
                ActorExhibitionMgr.instance.InitLoadTexture(DoActive);
            }
            DoActive();
        }

        public void Deactive()
        {
            gameObject.SetActive(false);
        }

        public void SetLocalRotation(Vector3 _vec)
        {
            heroExhibition.transform.localRotation = Quaternion.Euler(_vec);
        }

        public void SetLocalScale(float _scale)
        {
            heroExhibition.transform.localScale = Vector3.one * _scale;
        }

    }
}
