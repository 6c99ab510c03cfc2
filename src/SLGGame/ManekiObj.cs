using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// One effect played by ManekiMgr: the effect's object until it is discarded.
    /// </summary>
    public class ManekiObj
    {
        private ALResObjSingleContainer _m_container = new ALResObjSingleContainer();

        public WCGSfxMono sfxMono { get; private set; }

        /// <summary>Plays only with the random idle animation: stopped when the model returns to Idle.</summary>
        public bool IsRandomIdleSfx { get; set; }

        /// <summary>Plays only while the model idles: restarted when the model returns to Idle.</summary>
        public bool IsIdleOnly { get; set; }

        public ManekiObj(_ATALObjResObj<GameObject> _resObj)
        {
            GameObject go = _resObj.createObj(_m_container);
            sfxMono = null == go ? null : go.GetComponent<WCGSfxMono>();
        }

        public void setPosition(Vector3 _pos)
        {
            if (null != sfxMono)
            {
                sfxMono.transform.position = _pos;
            }
        }

        public void setScale(float _scale)
        {
            if (null != sfxMono)
            {
                sfxMono.transform.localScale = Vector3.one * _scale;
            }
        }

        /// <summary>Destroys the effect at once, whatever it is playing.</summary>
        public void forceDiscard()
        {
            _m_container.discard();
            sfxMono = null;
        }
    }
}
