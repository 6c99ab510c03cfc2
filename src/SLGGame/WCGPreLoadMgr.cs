/*
 * Preloads and caches battle resources. AI scripts are read from disk and parsed into WCGMainAIRef
 * entries keyed by AI id. Effect prefabs are requested through the effect loader, instantiated
 * once, and stored under a key merged from mainId and subId. PreLoadGeneralSfx and
 * PreLoadAllPlayerSkillSfx walk reference tables for effect ids and pass them to preLoadSfx.
 * OnSfxLoaded fills the effect map that GetSfx and popCacheGo later read, and popCacheGo builds a
 * per-effect WCGSfxGoCache pool on first use. ClearCache empties every map and discards the
 * objects made through the shared resource list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using GarvaFen;
using SLGBattle;

namespace SLGGame
{
	public partial class WCGPreLoadMgr
	{
		/// <summary>
		/// Parsed AI definitions keyed by AI id. When an id is already present, _preLoadAI finishes
		/// at once.
		/// </summary>
		private Dictionary<int, WCGMainAIRef> _m_dAIRefMap;
		/// <summary>
		/// Owner list passed to createObj for every effect instance, so ClearCache can discard all
		/// of them in one call.
		/// </summary>
		private ALResObjListContainer _m_alResObjList;
		private List<long> sfxList;

		public WCGPreLoadMgr ()
		{
			_m_dModelMap = new Dictionary<long, GameObject> ();
			_m_dAIRefMap = new Dictionary<int, WCGMainAIRef> ();
			_m_dicSfxCache = new Dictionary<long, WCGSfxGoCache> ();
			_m_lSfxMap = new Dictionary<long, WCGSfxMono> ();

			_m_alResObjList = new ALResObjListContainer ();
			sfxList = new System.Collections.Generic.List<long>();
		}

		/// <summary>
		/// Preloads the hero skill flash effect, then effect ids from 2001 upward while SfxTable
		/// contains them. The first missing id ends the loop, so a missing 2005 also skips
		/// 2006–2049; 2049 is the last id ever tried.
		/// </summary>
		public void PreLoadGeneralSfx()
		{
			var sfx = RefData.SfxTable.SfxsByKey(RefData.GeneralTable.Instance.HeroSkilllFlashSfx);
			this.preLoadSfx(sfx.SfxIndex.Value, null);
			for (int i = 2001; i < 2050; i++) {
				if (!RefData.SfxTable.ContainsKey (i))
					break;
				sfx = RefData.SfxTable.SfxsByKey (i);
				this.preLoadSfx (sfx.SfxIndex.Value, null);
			}
		}

		/// <summary>
		/// 加载技能的自身特效与目标特效
		/// </summary>
		/// <param name="_skillID">Skill identifier.</param>
		void GetPlayerSkillSfx(int _skillID)
		{
			// Preloads every self effect and every target effect listed on the skill's
			// active-effect row.
			var skillInformation = RefData.SkillActiveEffectTable.SkillActiveEffectsByKey (_skillID);
			for(int i = 0;i < skillInformation.SelfSfxIdLength;i++){
				var t_sfx = RefData.SfxTable.SfxsByKey (skillInformation.SelfSfxId (i));
				this.preLoadSfx(t_sfx.SfxIndex.Value, null);
			}
			for(int i = 0;i < skillInformation.TargetSfxIdLength;i++){
				var t_sfx = RefData.SfxTable.SfxsByKey (skillInformation.TargetSfxId (i));
				this.preLoadSfx(t_sfx.SfxIndex.Value, null);
			}

		}
		//预加载战斗中双方天赋技能的特效
		public void  PreLoadAllPlayerSkillSfx()
		{

			// Dereferences the current battle on BattleControllerMono, so a battle must already
			// exist when this is called.
			this.PreLoadPlayerSkillSfx (BattleControllerMono.Instance.CurrentBattle.Contexts.logic.battle.AttackInfo);
			this.PreLoadPlayerSkillSfx (BattleControllerMono.Instance.CurrentBattle.Contexts.logic.battle.DefenceInfo);

		}
		void PreLoadPlayerSkillSfx(PlayrerBattleInfo _battleInfo)
		{
			if (_battleInfo.SkillOne != 0) {
				// The row key packs skill id and level together: skill 12 at level 3 gives 12 ×
				// 100 + 3 = 1203. Keys stay distinct only while levels are below 100. The same key
				// is used for both AstrologyDocTable and SkillActiveEffectTable.
				var t_skillOneID = _battleInfo.SkillOne * 100 + _battleInfo.SkillOneLvl;
				var t_astrologydoc = RefData.AstrologyDocTable.AstrologyDocsByKey (t_skillOneID);
				this.preLoadSfx (t_astrologydoc.AstrologySfx.Value, null);
				this.GetPlayerSkillSfx (t_skillOneID);
			}
			// Same steps for the second slot. A skill id of 0 marks an empty slot, and that slot
			// is skipped.
			if (_battleInfo.SkillTwo != 0) {
				var t_skillOneID = _battleInfo.SkillTwo * 100 + _battleInfo.SkillTwoLvl;
				var t_astrologydoc = RefData.AstrologyDocTable.AstrologyDocsByKey (t_skillOneID);
				this.preLoadSfx (t_astrologydoc.AstrologySfx.Value, null);
				this.GetPlayerSkillSfx (t_skillOneID);
			}
		}


		/// <summary>
		/// Calls _loadedCall on each return path, including the early returns for a non-positive
		/// id, an already loaded id and a missing file, so callers waiting on it continue.
		/// </summary>
		protected internal void _preLoadAI ( int _aiId , Action _loadedCall )
		{
			if ( _aiId <= 0 )
			{
				if ( _loadedCall != null )
					_loadedCall();
				return;
			}
			if ( _m_dAIRefMap.ContainsKey ( _aiId ) )
			{
				if ( _loadedCall != null )
					_loadedCall();
				return;
			}
			string t_aiPath;
			// With bundle loading on, the AI file is read from the patch directory with no
			// extension. Otherwise it is read from the project's export folder as a .txt file.
			if( ALSOGlobalSetting.Instance.isRefLoadAB )
			{
				t_aiPath = SLGGameResModule.instance._patchInfo.patchLocalFullPath+"/ai/ai_" + _aiId;
			}
			else
			{
				t_aiPath = Application.dataPath+"/Resources/build_res/__DLExport/AI/ai_" + _aiId + ".txt";
			}
			if ( !File.Exists (t_aiPath ) ) 
			{
				if ( _loadedCall != null )
					_loadedCall();
				Debug.LogError("ai file not exist" + _aiId + " Error!");
				return;
			}
			StreamReader t_reader= new StreamReader( t_aiPath );
			if ( t_reader == null )
			{
				if ( _loadedCall != null )
					_loadedCall();
				Debug.LogError("read ai " + _aiId + " Error!");
				return;
			}
			// The read is synchronous and __OnAILoaded parses the text before the callback runs,
			// so the callback can already find the entry.
			string t_aiTxt= t_reader.ReadToEnd ();
			this.__OnAILoaded(_aiId , t_aiTxt );
			t_reader.Close();
			t_reader.Dispose();
			if ( _loadedCall != null )
				_loadedCall();
		}

		/// <summary>
		/// Both overloads pass the loaded object to OnSfxLoaded before calling the caller's
		/// callback, so the effect map is filled by the time that callback runs.
		/// </summary>
		public void preLoadSfx(RefData.StructCommonResource _sfxIndex, Action<_ATALObjResObj<GameObject>> _loadedCall)
		{
			AssetsLoader.WCGGSfxResCore.instance.loadObj(_sfxIndex.MainId, _sfxIndex.SubId, (GarvaFen._ATALObjResObj<UnityEngine.GameObject> resObj) => 
				{
					this.OnSfxLoaded(resObj);
					if (_loadedCall != null)
						_loadedCall(resObj);
				});
		}

		public void preLoadSfx(int _mainId, int _subId, Action _loadedCall)
		{
			AssetsLoader.WCGGSfxResCore.instance.loadObj(_mainId, _subId, (GarvaFen._ATALObjResObj<UnityEngine.GameObject> resObj) => 
				{
					this.OnSfxLoaded(resObj);
					if (_loadedCall != null)
						_loadedCall();
				});
		}

		/// <summary>
		/// A parse failure is logged and stores no entry, so a later _preLoadAI call for the same
		/// id reads and parses the file again.
		/// </summary>
		private void __OnAILoaded( int _aiId , string _aiTxt )
		{
			// Lua空AI不处理
			if ( _aiTxt == null )
				return;
			if ( _m_dAIRefMap.ContainsKey ( _aiId ) )
				return;
			try
			{
				var t_aiRef = WCGMainAIRef.read( _aiTxt , _aiId );
				_m_dAIRefMap[_aiId] = t_aiRef;
			}
			catch( Exception e )
			{
				Debug.LogException(e);
			}
		}
		/// <summary>
		/// 加载后保存特效
		/// </summary>
		/// <param name="_resObj">Resource object.</param>
		private void OnSfxLoaded( GarvaFen._ATALObjResObj<UnityEngine.GameObject> _resObj )
		{
			if (_resObj == null)
			{
				Debug.LogError("Load sfx res obj is null!");
				return;
			}
			// GetSfx, popCacheGo and PushBackCacheSfxItem build their keys with the same mergeInt
			// call, so all of them must keep using it for their lookups to match.
			var t_lIndex = GarvaFen.ALCommon.mergeInt(_resObj.mainId,_resObj.subId);
			// Only the first load of a key creates an instance. Repeated preload calls find the
			// key and stop here.
			if (_m_lSfxMap.ContainsKey(t_lIndex))
				return;
			var t_sfxGo = _resObj.createObj(_m_alResObjList);
			if (null == t_sfxGo)
			{
				// The null entry records the failed load. Later loads stop at the ContainsKey
				// check, and GetSfx reports the key as found with a null result.
				_m_lSfxMap[t_lIndex] = null;
				return;
			}
			var t_sfxMono = t_sfxGo.GetComponent<WCGSfxMono>();
			if(null == t_sfxMono)
			{
				Debug.LogError("Sfx: " + _resObj.mainId + " - " + _resObj.subId + " GetComponent<WCGSfxMono> Error!");
				_resObj.discard();
				_m_lSfxMap[t_lIndex] = null;
				return;
			}
			_m_lSfxMap[t_lIndex] = t_sfxMono;
		}

		public void ClearCache()
		{
			_m_dModelMap.Clear();
			_m_dAIRefMap.Clear();
			_m_lSfxMap.Clear();
			_m_dicSfxCache.Clear();
			// Clearing the maps alone would leave the created effect objects in place, so discard
			// is also called on the list that owns everything createObj made.
			_m_alResObjList.discard();
		}

		/// <summary>
		/// Returns null for a null index or an unknown key. A miss is logged only when mainId is
		/// positive, so a mainId of 0 or below counts as no model.
		/// </summary>
		public GameObject GetModel( WCGModelIndex _modelIndex, bool _log=true )
		{
			if (_modelIndex == null)
				return null;
			var t_lIndex = GarvaFen.ALCommon.mergeInt( _modelIndex.mainId,_modelIndex.subId);
			GameObject t_goModel = null;
			_m_dModelMap.TryGetValue(t_lIndex,out t_goModel);
			if (_modelIndex.mainId > 0 && t_goModel == null)
			{
				if (_log) // 调试代码
				{
					Debug.LogError( _modelIndex + "模型资源不存在");
				}
			}
			return t_goModel;
		}

		/// <summary>
		/// Returns true whenever the key exists, even when the stored value is null after a failed
		/// load, so callers must still null-check _go.
		/// </summary>
		public bool GetSfx(RefData.StructCommonResource _sfx, out WCGSfxMono _go)
		{
			_go = null;
			var t_lIndex = GarvaFen.ALCommon.mergeInt(_sfx.MainId, _sfx.SubId);
			if (!_m_lSfxMap.TryGetValue(t_lIndex, out _go))
			{
				Debug.LogError("特效资源不存在，请检查预加载是否有加载 index:" + _sfx.MainId + "-" + _sfx.SubId);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 这里是老代码，之前逻辑里用mainID和subID来直接获取，这是老代码里的
		/// </summary>
		/// <returns>The cache go.</returns>
		/// <param name="_mainID">Main id.</param>
		/// <param name="_subID">Sub id.</param>
		public WCGSfxMono popCacheGo(int _mainID, int _subID)
		{
			var t_lIndex = GarvaFen.ALCommon.mergeInt(_mainID, _subID);
			if (!_m_lSfxMap.ContainsKey(t_lIndex)) {
				Debug.LogError ("没有预加载特效"+t_lIndex);
				return null;
			}
			return _m_lSfxMap[t_lIndex];
		}
		/// <summary>
		/// 回收lua来的资源 直接调用
		/// </summary>
		/// <param name="_sfx">Sfx.</param>
		/// <param name="_mono">Sfx mono.</param>
		public void PushBackCacheSfxItem (RefData.Sfx _sfx, WCGSfxMono _mono)
		{
			// If no pool exists yet for this effect, the call returns without storing the instance
			// anywhere.
			if (!_sfx.SfxIndex.HasValue || _mono == null) {
				Debug.LogError ("回收特效出错");
				return;
			}
			long t_lIndex = GarvaFen.ALCommon.mergeInt (_sfx.SfxIndex.Value.MainId, _sfx.SfxIndex.Value.SubId);
			if (_m_dicSfxCache.ContainsKey (t_lIndex)) {
				_m_dicSfxCache [t_lIndex].pushBackCacheItem (_mono);
			}
			return;
		}

		/// <summary>
		/// The first request for an effect builds a pool under the battle's effect root, sized by
		/// the row's MaxCacheCount and MinCacheCount and seeded from the preloaded prototype. Later
		/// requests pop from the existing pool.
		/// </summary>
		public WCGSfxMono popCacheGo(RefData.Sfx _ref)
		{

			if (!_ref.SfxIndex.HasValue)
				return null;
			long t_lIndex = GarvaFen.ALCommon.mergeInt(_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId);
			WCGSfxGoCache t_sfxGoCache = null;
			if(!_m_dicSfxCache.TryGetValue(t_lIndex,out t_sfxGoCache ))
			{
				WCGSfxMono t_sfxMono;
				if (!GetSfx(_ref.SfxIndex.Value, out t_sfxMono) )
				{
					// 没预加载就加载
					preLoadSfx(_ref.SfxIndex.Value, null);
					if (!GetSfx(_ref.SfxIndex.Value, out t_sfxMono))
					{
						return null;
					}
				}
				// The pool is stored before the null-prototype check, so the next request for this
				// key goes straight to popItem on a pool that was never initialised.
				t_sfxGoCache = new WCGSfxGoCache(t_lIndex,BattleControllerMono.Instance.SfxRootGo.transform,_ref.MaxCacheCount,_ref.MinCacheCount);
				_m_dicSfxCache.Add(t_lIndex,t_sfxGoCache);
				if (null == t_sfxMono)
					return null;
				t_sfxGoCache.init(t_sfxMono);
			}
			if (null == t_sfxGoCache)
				return null;
			var t_newGo = t_sfxGoCache.popItem();
			if (null == t_newGo)
				return null;
			return t_newGo;
		}

		/// <summary>
		/// Tracks one actor level's preload. Callbacks registered before setDone are queued and run
		/// by setDone; callbacks registered after it run immediately.
		/// </summary>
		public class WCGPreloadActorInfo
		{
			private RefData.ActorLvl _m_alActorLevel;
			private Action _m_dDoneDelegate;
			private bool _m_bIsDone;
			
			public WCGPreloadActorInfo( RefData.ActorLvl _actorLvl )
			{
				_m_alActorLevel = _actorLvl;
				_m_dDoneDelegate = null;
				_m_bIsDone = false;
			}
						
			public RefData.ActorLvl actorLevel
			{ get { return _m_alActorLevel; } }
			
			public bool isDone
			{ get{ return _m_bIsDone;} }
			
			/// <summary>
			/// A null callback is ignored.
			/// </summary>
			public void regDoneDelegate( Action _done )
			{
				if ( _done == null )
					return;
				if ( _m_bIsDone )
				{
					_done();
					return;
				}
				_m_dDoneDelegate += _done;
			}
			
			/// <summary>
			/// The queued delegate is kept after it runs, so each further setDone call invokes
			/// every queued callback again.
			/// </summary>
			public void setDone()
			{
				_m_bIsDone = true;
				if ( _m_dDoneDelegate != null )
					_m_dDoneDelegate();
			}
		}
	}

}
