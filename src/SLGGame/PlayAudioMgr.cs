/*
 * Plays UI clicks on one AudioSource added beside the main camera's listener, and table sounds
 * from per-id pools built by _getCache. A one-shot pops a copy from its pool, plays it under a
 * parent or AudioRoot, records it under a new id, and schedules a StopTask for the clip's length.
 * Background music borrows a pooled copy only for its clip and plays it on AudioRoot's looping
 * source. Pools load their template asynchronously, and callers that ask during a load are queued
 * and answered together.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Plays the game's sounds; a UI click (UI_CLICK) plays the click sound once registered. A sound of the
    /// Audio table ("audio/audio_&lt;main&gt;", object "audio_&lt;main&gt;_&lt;sub&gt;") plays from a pool (AudioCache) of
    /// its copies and goes back to it when its clip ends or it is stopped; the background music loops on
    /// its own source.
    /// </summary>
    public class PlayAudioMgr : Singleton<PlayAudioMgr>
    {
        private const string CLICK_ASSET_PATH = "audio/ui_sound.unity3d";
        private const string CLICK_OBJ_NAME = "ui_click";

        private bool _m_bIsRegClick;
        private AudioClip _m_acClickClip;
        private AudioSource _m_asUISource;

        public void regClickDelegate()
        {
            // The flag keeps the handler registered once, however often this is called.
            if (_m_bIsRegClick)
            {
                return;
            }
            _m_bIsRegClick = true;
            SlgMsgSend.RegisterMsg(SlgMsgType.UI_CLICK, _onUIClick);
        }

        private void _onUIClick(object _obj)
        {
            if (null != _m_acClickClip)
            {
                _playUISound(_m_acClickClip);
                return;
            }
            // The click clip is loaded on the first click and kept. If loading fails, the field
            // stays null and the next click tries again.
            SLGGameResModule.instance.loadAsset(CLICK_ASSET_PATH, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                _m_acClickClip = (_isSuc && null != _assetObj) ? _assetObj.load<AudioClip>(CLICK_OBJ_NAME) : null;
                if (null != _assetObj)
                {
                    _assetObj.staticAssetBundle();
                }
                _playUISound(_m_acClickClip);
            });
        }

        private void _playUISound(AudioClip _clip)
        {
            if (null == _clip)
            {
                return;
            }
            // The UI source is made on the first sound, on the listener object or else the camera
            // itself. With no main camera nothing plays, and the source is made on a later call.
            if (null == _m_asUISource)
            {
                WCGMainCameraMono main = WCGGame.instance.mainCamera;
                if (null == main)
                {
                    return;
                }
                GameObject go = null != main.audioListenerGo ? main.audioListenerGo : main.gameObject;
                _m_asUISource = go.AddComponent<AudioSource>();
            }
            _m_asUISource.PlayOneShot(_clip);
        }
    
        /// <summary>
        /// Runs once the clip's length has passed. If stopClip already ran for this id, stopClip
        /// finds no entry and does nothing.
        /// </summary>
        private class StopTask : _IALBaseMonoTask
        {
            private long _m_lUniqueId;

            public StopTask(long _uniqueId)
            {
                _m_lUniqueId = _uniqueId;
            }

            public void deal()
            {
                instance.stopClip(_m_lUniqueId);
            }
        }

        private GameObject _m_goRoot;
        private AudioSource _m_asMusic;
        private int _m_iMusicId;
        private int _m_iOldMusicId;
        private long _m_lUniqueId;
        private Dictionary<int, AudioCache> _m_dCacheDic = new Dictionary<int, AudioCache>();
        /// <summary>
        /// Callbacks waiting on a pool whose template is still loading, combined into one delegate
        /// per audio id; an entry exists only while that load runs.
        /// </summary>
        private Dictionary<int, Action<AudioCache>> _m_dLoadingDic = new Dictionary<int, Action<AudioCache>>();
        private Dictionary<long, AudioObject> _m_dPlayingDic = new Dictionary<long, AudioObject>();
        /// <summary>
        /// For each playing id, the pool its copy came from, so stopClip can return it there.
        /// </summary>
        private Dictionary<long, AudioCache> _m_dPlayingCacheDic = new Dictionary<long, AudioCache>();

        private GameObject root
        {
            get
            {
                if (null == _m_goRoot)
                {
                    _m_goRoot = new GameObject("AudioRoot");
                    UnityEngine.Object.DontDestroyOnLoad(_m_goRoot);
                    _m_asMusic = _m_goRoot.AddComponent<AudioSource>();
                    _m_asMusic.loop = true;
                }
                return _m_goRoot;
            }
        }

        public void PreloadBattleSound(int _audioId)
        {
            // With no callback this only starts the template load, so a later play of this id
            // finds its pool ready.
            _getCache(_audioId, null);
        }

        /// <summary>
        /// Plays a sound once, under the transform (at the local position) or at the root; the id returned
        /// stops it. An id not in the Audio table plays nothing.
        /// </summary>
        public long playOneShotClip(int _audioId, Transform _parent = null, Vector3 _localPos = default(Vector3))
        {
            // The id is returned at once, but the copy may start only after the template loads; a
            // stopClip before then finds no entry.
            long uniqueId = ++_m_lUniqueId;
            _getCache(_audioId, (AudioCache _cache) =>
            {
                AudioObject item = null == _cache ? null : _cache.popItem();
                if (null == item)
                {
                    return;
                }
                item.go.SetActive(true);
                item.go.transform.SetParent(null != _parent ? _parent : root.transform, false);
                item.go.transform.localPosition = _localPos;
                AudioSource source = item.go.GetComponent<AudioSource>();
                source.Play();
                _m_dPlayingDic[uniqueId] = item;
                _m_dPlayingCacheDic[uniqueId] = _cache;
                ALMonoTaskMgr.instance.addLaterMonoTask(new StopTask(uniqueId), null != source.clip ? source.clip.length : 1f);
            });
            return uniqueId;
        }

        public void stopClip(long _uniqueId)
        {
            AudioObject item;
            if (!_m_dPlayingDic.TryGetValue(_uniqueId, out item))
            {
                return;
            }
            // The copy goes back to the pool recorded at play time, then both maps drop the id, so
            // a second stop is ignored.
            _m_dPlayingCacheDic[_uniqueId].pushBackItem(item);
            _m_dPlayingDic.Remove(_uniqueId);
            _m_dPlayingCacheDic.Remove(_uniqueId);
        }

        /// <summary>
        /// The music playing before is kept for playOldBackgroundMusic; the same music asked again goes on.
        /// </summary>
        public void playBackgroundMusic(int _audioId)
        {
            if (_audioId == _m_iMusicId)
            {
                return;
            }
            // Example: playing music 3 and then 7 leaves old id 3 and current id 7, so
            // playOldBackgroundMusic plays 3 and makes 7 the old one.
            _m_iOldMusicId = _m_iMusicId;
            _m_iMusicId = _audioId;
            _getCache(_audioId, (AudioCache _cache) =>
            {
                // If a newer call changed _m_iMusicId while this one loaded, this result is
                // dropped so the newer music wins.
                if (_audioId != _m_iMusicId || null == _cache)
                {
                    return;
                }
                AudioObject item = _cache.popItem();
                if (null == item)
                {
                    return;
                }
                // The pooled copy only lends its clip and goes straight back. Reading root here
                // also makes sure _m_asMusic exists before it plays.
                root.GetComponent<AudioSource>().clip = item.go.GetComponent<AudioSource>().clip;
                _cache.pushBackItem(item);
                _m_asMusic.Play();
            });
        }

        public void playOldBackgroundMusic()
        {
            playBackgroundMusic(_m_iOldMusicId);
        }

        public void PauseALLSound()
        {
            foreach (AudioObject item in _m_dPlayingDic.Values)
            {
                item.go.GetComponent<AudioSource>().Pause();
            }
            root.GetComponent<AudioSource>().Pause();
        }

        public void RestartALLSound()
        {
            foreach (AudioObject item in _m_dPlayingDic.Values)
            {
                item.go.GetComponent<AudioSource>().UnPause();
            }
            root.GetComponent<AudioSource>().UnPause();
        }

        /// <summary>
        /// The sound's pool, its template loaded first; null (at once) for an id not in the Audio table.
        /// </summary>
        private void _getCache(int _audioId, Action<AudioCache> _done)
        {
            if (!AudioTable.ContainsKey(_audioId))
            {
                if (null != _done)
                {
                    _done(null);
                }
                return;
            }
            AudioCache cache;
            if (_m_dCacheDic.TryGetValue(_audioId, out cache) && cache.isInitialized())
            {
                if (null != _done)
                {
                    _done(cache);
                }
                return;
            }
            // Whether a load is running is read before this caller is added. A null callback
            // becomes an empty one, so the combined delegate is set when the load ends.
            bool loading = _m_dLoadingDic.ContainsKey(_audioId);
            Action<AudioCache> waiting;
            _m_dLoadingDic.TryGetValue(_audioId, out waiting);
            _m_dLoadingDic[_audioId] = waiting + (_done ?? delegate { });
            // Example: two calls for id 5 during one load. The first starts the load, the second
            // only appends its callback, and both run in that order when the bundle answers.
            if (loading)
            {
                return;
            }
            Audio refData = AudioTable.AudiosByKey(_audioId);
            // The pool is stored before the load. After a failed load it stays uninitialized, so
            // the next request loads again into a new pool.
            cache = new AudioCache(refData, root.transform);
            _m_dCacheDic[_audioId] = cache;
            // Only the first AudioIndex entry of the row chooses the bundle and object loaded.
            StructGuildFlag index = refData.AudioIndex(0).Value;
            string objName = "audio_" + index.MainId + "_" + index.SubId;
            SLGGameResModule.instance.loadAsset("audio/audio_" + index.MainId, (bool _isSuc, ALAssetBundleObj _assetObj) =>
            {
                GameObject go = (_isSuc && null != _assetObj) ? _assetObj.load(objName) as GameObject : null;
                if (null != go)
                {
                    cache.init(new AudioObject(go));
                }
                // The queue is taken and removed before the callbacks run, so a callback that asks
                // for this id again is not queued on the finished load.
                Action<AudioCache> done = _m_dLoadingDic[_audioId];
                _m_dLoadingDic.Remove(_audioId);
                done(cache.isInitialized() ? cache : null);
            });
        }
    }
}
