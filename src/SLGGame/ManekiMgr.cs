using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Plays the game's effects by their main and sub ids: loads the effect, places it (under a parent
    /// object when given) and hands it to the caller. An actor's effects are the Sfx rows its ActorEffect
    /// row names: always, only while it idles, or with its random idle.
    /// </summary>
    public class ManekiMgr : Singleton<ManekiMgr>
    {
        public void preLoadSfx(int _mainId, int _subId, Action _loadedCall)
        {
            AssetsLoader.WCGGSfxResCore.instance.loadObj(_mainId, _subId, (_ATALObjResObj<GameObject> _resObj) =>
            {
                if (null != _loadedCall)
                {
                    _loadedCall();
                }
            });
        }

        /// <summary>Loads the map marks the scene shows on cities (spied eye, fire, task mark).</summary>
        public void InitPreLoadSfx()
        {
            preLoadSfx(DmConstant.SpiedEyeMainId, DmConstant.SpiedEyeSubId, null);
            preLoadSfx(DmConstant.CityFireMainId, DmConstant.CityFireSubId, null);
            preLoadSfx(DmConstant.GuideTaskMainId, DmConstant.GuideTaskSubId, null);
        }

        public void PlaySfx(Vector3 _pos, int _mainId, int _subId, Action<ManekiObj> _callBack, GameObject _parent = null)
        {
            AssetsLoader.WCGGSfxResCore.instance.loadObj(_mainId, _subId, (_ATALObjResObj<GameObject> _resObj) =>
            {
                if (null == _resObj)
                {
                    return;
                }
                ManekiObj obj = new ManekiObj(_resObj);
                if (null == obj.sfxMono)
                {
                    return;
                }
                if (null != _parent)
                {
                    obj.sfxMono.transform.SetParent(_parent.transform, false);
                }
                obj.setPosition(_pos);
                if (null != _callBack)
                {
                    _callBack(obj);
                }
            });
        }

        /// <summary>
        /// The effects an actor's model carries (its ActorEffect row: none without one), placed on the actor's
        /// object; on a window (_isUI) they take the object's layer.
        /// </summary>
        public void PlaySfx(int _actorId, GameObject _actorGo, bool _isUI, Action<ManekiObj> _callBack)
        {
            if (!ActorEffectTable.ContainsKey(_actorId))
            {
                return;
            }
            ActorEffect effect = ActorEffectTable.ActorEffectsByKey(_actorId);
            for (int i = 0; i < effect.SfxIdLength; i++)
            {
                _playActorSfx(effect.SfxId(i), _actorGo, _isUI, false, false, _callBack);
            }
            for (int i = 0; i < effect.IdleSfxIdLength; i++)
            {
                _playActorSfx(effect.IdleSfxId(i), _actorGo, _isUI, true, false, _callBack);
            }
            for (int i = 0; i < effect.RandomIdleSfxIdLength; i++)
            {
                _playActorSfx(effect.RandomIdleSfxId(i), _actorGo, _isUI, false, true, _callBack);
            }
        }

        private void _playActorSfx(int _sfxId, GameObject _actorGo, bool _isUI, bool _idleOnly, bool _randomIdle, Action<ManekiObj> _callBack)
        {
            PlaySfx(_actorGo.transform.position, SfxTable.SfxsByKey(_sfxId), (ManekiObj _obj) =>
            {
                _obj.IsIdleOnly = _idleOnly;
                _obj.IsRandomIdleSfx = _randomIdle;
                if (_isUI)
                {
                    _obj.sfxMono.setLayer(_actorGo.layer);
                }
                if (null != _callBack)
                {
                    _callBack(_obj);
                }
            }, _actorGo.transform);
        }

        /// <summary>The effects of a hero shown on a window (exhibition): its model's effects, as on the UI.</summary>
        public void PlayNewSfx(int _actorId, GameObject _actorGo, Action<ManekiObj> _callBack)
        {
            PlaySfx(_actorId, _actorGo, true, _callBack);
        }

        public void PlaySfx(Vector3 _pos, Sfx _sfx, Action<ManekiObj> _callBack, Component _parent)
        {
            PlaySfx(_pos, _sfx.SfxIndex.Value.MainId, _sfx.SfxIndex.Value.SubId, _callBack, null == _parent ? null : _parent.gameObject);
        }

        /// <summary>An effect on a window: placed under _parent and drawn above the window's layer.</summary>
        public void PlaySfxByMS(Vector3 _pos, int _mainId, int _subId, Action<ManekiObj> _callBack, EALUIWndLayer _layer, GameObject _parent)
        {
            PlaySfx(_pos, _mainId, _subId, (ManekiObj _obj) =>
            {
                _obj.sfxMono.setOrder(((int)_layer + 1) * 1000);
                if (null != _callBack)
                {
                    _callBack(_obj);
                }
            }, _parent);
        }

        /// <summary>The same, moved by an offset, and placed under _follow when one is given.</summary>
        public void PlaySfxByMS(Vector3 _pos, int _mainId, int _subId, Action<ManekiObj> _callBack, EALUIWndLayer _layer, GameObject _parent, float _offsetX, float _offsetY, float _offsetZ, Transform _follow)
        {
            PlaySfxByMS(_pos + new Vector3(_offsetX, _offsetY, _offsetZ), _mainId, _subId, _callBack, _layer, null != _follow ? _follow.gameObject : _parent);
        }
    }
}
