/*
 * Caches loaded grand map blocks under one long key built from the main and sub ids. Concurrent
 * requests for the same block are merged, so a single load runs per block and every waiting
 * callback fires when it ends. GetGrandMap reads only what has already finished loading.
 * ClearGrandMap discards one block, and ClearCache discards all blocks and forgets the pending
 * callbacks.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// Loads grand map blocks through GrandMapResCore and keeps the loaded ones by (mainId, subId).
    /// </summary>
    public class GrandMapLoadMgr : Singleton<GrandMapLoadMgr>
    {
        /// <summary>
        /// Finished loads, keyed by ALCommon.mergeInt(mainId, subId).
        /// </summary>
        private Dictionary<long, _ATALObjResObj<SOGrandMap>> _m_dLoaded = new Dictionary<long, _ATALObjResObj<SOGrandMap>>();
        /// <summary>
        /// Loads in flight; the value is the combined delegate of every callback waiting on that
        /// key.
        /// </summary>
        private Dictionary<long, Action> _m_dLoading = new Dictionary<long, Action>();

        /// <summary>_callBack runs once the block is in (at once when it already is).</summary>
        public void LoadGrandMap(int _mainId, int _subId, Action _callBack)
        {
            // The same (main, sub) pair always gives the same key, so loaded and pending lookups
            // agree.
            long key = ALCommon.mergeInt(_mainId, _subId);
            if (_m_dLoaded.ContainsKey(key))
            {
                // A null callback is allowed and simply skipped.
                if (null != _callBack)
                {
                    _callBack();
                }
                return;
            }
            if (_m_dLoading.ContainsKey(key))
            {
                // A second request for a block that is already loading adds its callback to the
                // pending delegate instead of starting another load.
                _m_dLoading[key] += _callBack;
                return;
            }
            // Recorded before loadObj, so a load that completes at once still finds the entry and
            // later requests join it.
            _m_dLoading[key] = _callBack;
            GrandMapResCore.instance.loadObj(_mainId, _subId, delegate(_ATALObjResObj<SOGrandMap> _resObj)
            {
                Action done;
                // Removed before the callbacks run, so a callback that asks for the same block
                // sees it as loaded, or starts a fresh load if this one failed.
                _m_dLoading.TryGetValue(key, out done);
                _m_dLoading.Remove(key);
                // A null result is not cached; the callbacks still run, GetGrandMap returns null,
                // and the next request loads again.
                if (null != _resObj)
                {
                    _m_dLoaded[key] = _resObj;
                }
                if (null != done)
                {
                    done();
                }
            });
        }

        public SOGrandMap GetGrandMap(int _mainId, int _subId)
        {
            _ATALObjResObj<SOGrandMap> resObj;
            // Returns null for a block that is not loaded or is still loading; otherwise it
            // returns the result of createObj on the stored resource.
            return _m_dLoaded.TryGetValue(ALCommon.mergeInt(_mainId, _subId), out resObj) ? resObj.createObj(null) : null;
        }

        public void ClearGrandMap(int _mainId, int _subId)
        {
            long key = ALCommon.mergeInt(_mainId, _subId);
            _ATALObjResObj<SOGrandMap> resObj;
            if (_m_dLoaded.TryGetValue(key, out resObj))
            {
                // The resource is discarded before its entry is dropped, so the cache never keeps
                // a discarded object.
                resObj.discard();
                _m_dLoaded.Remove(key);
            }
        }

        public void ClearCache()
        {
            foreach (_ATALObjResObj<SOGrandMap> resObj in _m_dLoaded.Values)
            {
                resObj.discard();
            }
            _m_dLoaded.Clear();
            _m_dLoading.Clear();
        }
    }
}
