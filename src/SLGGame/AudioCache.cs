/*
 * Pools AudioObject instances for one audio reference entry. Items are clones of a template, are
 * reset under a shared root GameObject, and are discarded through the pool's override hooks. The
 * ids of the entry's first audio index name both the root object and the warning text.
 */
using GarvaFen;
using SLGGame;
using UnityEngine;

using SLGGame.RefData;

namespace SLGGame
{
    public class AudioCache : _AALCacheUnExpandController<AudioObject, AudioObject>
    {
        private int mainId;
        private int subId;
        private bool _m_bInit;

        protected override string _warningTxt
        {
            get
            {
                return "audio_" + mainId + "_" + subId;
            }
        }

        /// <summary>
        /// Pool bounds are raised to floors: a minimum of 1 becomes 2 and a maximum of 20 becomes
        /// 30, while larger values pass through unchanged.
        /// </summary>
        public AudioCache(SLGGame.RefData.Audio _refdata, Transform _parentTrans) : 
            base(_refdata.MinCacheCount >= 2 ? _refdata.MinCacheCount:2, _refdata.MaxCacheCount >= 30 ? _refdata.MaxCacheCount:30)
        {
            mainId = _refdata.AudioIndex(0).Value.MainId;
            subId = _refdata.AudioIndex(0).Value.SubId;
            _m_bInit = false;

            _m_goRootAudioGo = new GameObject();
            _m_goRootAudioGo.name = "audio_" + mainId + "_" + subId;
            _m_goRootAudioGo.transform.parent = _parentTrans;
            _m_goRootAudioGo.transform.localScale = Vector3.one;
            _m_goRootAudioGo.transform.position = Vector3.zero;
        }

        public bool isInitialized()
        {
            return _m_bInit;
        }

        protected override void _onInit(AudioObject _template)
        {
            _m_bInit = true;
        }

        protected override AudioObject _createItem(AudioObject _template)
        {
            // A null template yields a null item instead of a clone.
            return _template != null ? _template.clone() : null;
        }
        protected override void _discardItem(AudioObject _item)
        {
            if (_item == null)
                return;

            _item.discard();
        }

        protected override void _resetItem(AudioObject _item)
        {
            if (_item == null || null == _item.go)
                return;

            // Reparenting under the root gathers returned items under this cache before the item's
            // own reset runs.
            _item.go.transform.parent = _m_goRootAudioGo.transform;
            _item.reset();
        }
    }   //end of class AudioCache
}   //end of namespace SLGGame
