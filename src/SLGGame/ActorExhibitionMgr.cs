/*
 * Loads one hero at a time for the hero exhibition screen and, separately, for the tutorial view,
 * then drives its animations, attached effects and voice clips. LoadActor picks the source from
 * the actor table: NewModel 1 loads a Spine UI prefab under the passed GameObject, and any other
 * value loads a 3D model under a camera's exhibition node. Both paths finish in an async callback
 * that instantiates the object and places the copy using the ActorLvl row. Effects reported back
 * by ManekiMgr are gathered in per-view lists, and voice clip handles in _m_AudioList, so the
 * Clean methods can stop and discard them. For Spine heroes, an UPDATE message handler and
 * OnClickHero together switch between a looping Idle and a one-shot RandomIdle; for 3D heroes,
 * PlayAnim steps through AnimName.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using Spine;
using Spine.Unity;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace SLGGame
{
	public partial class ActorExhibitionMgr : Singleton<ActorExhibitionMgr>
	{
		private SkeletonGraphic _graphic = null;
		
		/// <summary>
		/// Clips that PlayAnim steps through on the 3D animator; index 2 also plays a voice clip.
		/// </summary>
		private string[] AnimName = new[]
		{
			"Victory",
			"Attack",
			"skill",
		};
		
		/// <summary>
		/// Spine clips for UI heroes: index 0 is the looping clip that OnUpdate returns to, and
		/// index 1 is the one-shot that OnClickHero plays.
		/// </summary>
		private string[] SkeletonAnimName = new[]
		{
			"Idle",
			"RandomIdle",
		};
		
		/// <summary>
		/// Type set by the most recent LoadActor call, tutorial or not; callbacks and OnUpdate read
		/// it when they run, not when the load was requested.
		/// </summary>
		private ActorExhibitionType _m_vExhibitionType;
		/// <summary>
		/// Last non-tutorial type, kept apart so that a tutorial load does not change what
		/// ExhibitionType reports.
		/// </summary>
		private ActorExhibitionType _m_vCommonExhibitionType;
		
		/// <summary>
		/// Effects attached to the exhibition hero, filled by RefresManekiObjList; _tutorialObj
		/// does the same for the tutorial hero.
		/// </summary>
		private List<ManekiObj> _manekiObj;
		private List<ManekiObj> _tutorialObj;
		
		/// <summary>
		/// Both load callbacks create objects into this container, and CleanActorExhibition
		/// discards it.
		/// </summary>
		private ALResObjListContainer _m_alResObjList = new ALResObjListContainer();

		public GameObject HeroExhibition
		{
			get { return _heroclone; }
		}

		public WCGActorRace ActorRace
		{
			get { return _actorRace; }
		}

		public ActorExhibitionType ExhibitionType
		{
			get { return _m_vCommonExhibitionType; }
		}
		
		private ActorLvl _actorLvlData;
		/// <summary>
		/// Id of the hero shown in each view; the Clean methods reset it to 0 so that LoadActor no
		/// longer treats the old id as already shown.
		/// </summary>
		private int _LocalHeroID = 0;
		private int _LocalTutorialHeroID = 0;
		/// <summary>
		/// Animation cursor shared by PlayAnim and OnClickHero; LoadActor resets it to 0.
		/// </summary>
		private int _index = 0;

		/// <summary>
		/// Handle of the clip started by PlayAnim, stopped before the next step; 0 means no clip
		/// was started.
		/// </summary>
		private long _m_CurAudioID = 0;
		/// <summary>
		/// Handles of the exhibition hero's voice clips, stopped and cleared on Spine load, on an
		/// accepted click and on clean.
		/// </summary>
		private List<long> _m_AudioList;
		/// <summary>
		/// Chooses which shout OnClickHero plays next; it is false after each Spine load, so the
		/// first click uses the battle shout.
		/// </summary>
		private bool viewAudio;
			
		public void PlayAnim()
		{
			// Increments before playing, so from a fresh load (0) the order is Attack, skill,
			// Victory, Attack and so on; a value past 2 wraps to 0.
			_index++;

			if (_index > AnimName.Length - 1)
			{
				_index = 0;
			}

			if (_m_CurAudioID!=0)
			{
				Singleton<PlayAudioMgr>.instance.stopClip(_m_CurAudioID);
			}
				
			if (_index == 2)
			{
				// Voice id built from the level row id, for example id 15 gives 1502; it plays
				// only if AudioTable has it.
				int audioId = _actorLvlData.Id*100+2;
				if (AudioTable.ContainsKey(audioId))
				{
					_m_CurAudioID = Singleton<PlayAudioMgr>.instance.playOneShotClip(audioId, _heroclone.transform, Vector3.zero);
				}
			}
			
			_actorRace.animator.Play(AnimName[_index],0);
		}
		
		
		private RenderTexture _loadTex;
		
		// 英雄立绘下载路径
		private string _heroTexturePath = "ui/ui_game";
		// 英雄立绘资源
		private string _heroTextureName = "HeroTexture";

		private Action LoadCallBack = null;

		public RenderTexture LoadTex
		{
			get { return _loadTex; }
		}

		/// <summary>
		/// Loads the bundle at _heroTexturePath; _onAssetLoaded then loads the named RenderTexture
		/// from it, and LoadHeroRenderTextureCallback stores it and runs the callback. If either
		/// step fails, an error is logged and the callback never runs.
		/// </summary>
		public void InitLoadTexture(Action _callBack)
		{
			// Stored before the cache check, so a second call made before the first load finishes
			// replaces the callback, and only the latest one runs.
			LoadCallBack = _callBack;
			
			// The texture is loaded once and kept; later calls run the callback straight away.
			if (_loadTex == null)
			{
				SLGGameResModule.instance.loadAsset(_heroTexturePath, _onAssetLoaded);
			}
			else if (LoadCallBack != null)
			{
				LoadCallBack();
			}
		}

		private void LoadHeroRenderTextureCallback(UnityEngine.Object _asset)
		{
			_loadTex = _asset as RenderTexture;
			if (null == _loadTex)
			{
				Debug.LogError(ToString() + "HeroRenderTexture Load err!");
				return;
			}

			if (LoadCallBack != null)
				LoadCallBack();
		}
		
		public void _onAssetLoaded(bool _isSuc, ALAssetBundleObj _assetObj)
		{
			if (!_isSuc)
			{
				Debug.LogError(ToString() + " Basic Ref Download err!");
				return;
			}
			
			_assetObj.loadAsyn(_heroTextureName, LoadHeroRenderTextureCallback);
		}
		
		//英雄展览界面专用的英雄加载
		public void LoadActor(int _heroID, GameObject _go = null, bool _isTutorial = false)
		{
			// Reset even when the same hero is requested, so the animation cycles start over.
			_index = 0;
			
			// && binds tighter than ||, so only the id for the requested view is compared; a match
			// skips all loading.
			bool isSame = _isTutorial && _LocalTutorialHeroID == _heroID || !_isTutorial && _LocalHeroID == _heroID;

			if (!isSame)
			{
				if (_isTutorial)
				{
					CleanTutorialActorExhibition();
					_LocalTutorialHeroID = _heroID;
				}
				else
				{
					CleanActorExhibition();
					_LocalHeroID = _heroID;
				}

				Actor actorData = ActorTable.ActorsByKey(_heroID);

				_actorLvlData = ActorLvlTable.ActorLvlsByKey(_heroID);

				// Spine UI heroes hang under the caller's object; 3D heroes hang under the
				// exhibition node of the tutorial or hero camera.
				if (actorData.NewModel == 1)
				{
					_cameraTransform = _go;
					if (_isTutorial)
					{
						_m_vExhibitionType = ActorExhibitionType.Tutorial;
					}
					else
					{
						_m_vExhibitionType = ActorExhibitionType.ActorUI;
					}
				}
				else if (_isTutorial)
				{
					_cameraTransform = Singleton<WCGGame>.instance.mainCamera.tutorialExhibitionCamera
						.heroExhibition;
					_m_vExhibitionType = ActorExhibitionType.Tutorial;
				}
				else
				{
					_cameraTransform = Singleton<WCGGame>.instance.mainCamera.heroExhibitionCamera.heroExhibition;
					_m_vExhibitionType = ActorExhibitionType.Model;
				}

				if (_m_vExhibitionType != ActorExhibitionType.Tutorial)
				{
					_m_vCommonExhibitionType = _m_vExhibitionType;
				}

				if (actorData.NewModel == 1)
				{
					// With isActorUILoadAB off, nothing is requested on this path and no hero is
					// created.
					if (ALSOGlobalSetting.Instance.isActorUILoadAB)
					{
						SLGActorUIResCore.instance.loadObj(_heroID, _heroID, ActorUICallBack);
					}
				}
				else
				{
					if (_m_vExhibitionType != ActorExhibitionType.Tutorial)
					{
						_m_vExhibitionType = ActorExhibitionType.Model;
						_m_vCommonExhibitionType = _m_vExhibitionType;
					}

					// Loads by the level row's model ids and finishes in ResObjCallBack.
					WCGGModelResCore.instance.loadObj(_actorLvlData.Model.Value.MainId, _actorLvlData.Model.Value.SubId, ResObjCallBack);
				}
			}
		}

		private void ActorUICallBack(_ATALObjResObj<GameObject> _obj)
		{
			if (_obj == null)
			{
				return;
			}


			// Any child already under the target node means an earlier hero is still there, so
			// both views are cleaned before the new one is created.
			if (_cameraTransform.transform.childCount > 0)
			{
				CleanActorExhibition();
				CleanTutorialActorExhibition();
			}

			// Created into _m_alResObjList so that CleanActorExhibition can discard it; the
			// GameObject overload places its own instantiated copy.
			var go = _obj.createObj(_m_alResObjList);

			ActorUICallBack(go);
		}
		
		private void ActorUICallBack(GameObject _go)
		{
		
			if (_go == null)
			{
				return;
			}

			
			// Spine heroes keep a zero rotation, take their position from ModelShowPosX/Y and
			// scale uniformly by ModelShowScale.
			if (_m_vExhibitionType == ActorExhibitionType.Tutorial)
			{
				_tutorialHero = UnityEngine.Object.Instantiate(_go);
				_tutorialHero.transform.SetParent(_cameraTransform.transform);
				_tutorialHero.transform.localPosition = new Vector3(_actorLvlData.ModelShowPosX, _actorLvlData.ModelShowPosY, 0);
				_tutorialHero.transform.localScale = Vector3.one * _actorLvlData.ModelShowScale;
				_tutorialHero.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
				_tutorialHero.SetActive(true);

				Singleton<ManekiMgr>.instance.PlayNewSfx(_LocalTutorialHeroID, _tutorialHero, RefresTutorialManekiObjList);
			}
			else
			{
				_heroclone = UnityEngine.Object.Instantiate(_go);
				_heroclone.transform.SetParent(_cameraTransform.transform);
				_heroclone.transform.localPosition = new Vector3(_actorLvlData.ModelShowPosX, _actorLvlData.ModelShowPosY, 0);
				_heroclone.transform.localScale = Vector3.one * _actorLvlData.ModelShowScale;
				_heroclone.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
				_heroclone.SetActive(true);

				// Only the exhibition hero keeps its SkeletonGraphic; OnUpdate and OnClickHero act
				// on it.
				_graphic = _heroclone.GetComponent<SkeletonGraphic>();
				
				Singleton<ManekiMgr>.instance.PlayNewSfx(_LocalHeroID, _heroclone, RefresManekiObjList);		
				
				// From this point, OnUpdate runs on UPDATE messages and watches for the one-shot
				// clip to end.
				SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdate);

				viewAudio = false;
				
				// Stops any shouts still playing from the previous hero before this hero's view
				// shout starts.
				if (_m_AudioList==null)
				{
					_m_AudioList = new List<long>();	
				}
				else
				{
					for (int i=0;i<_m_AudioList.Count;i++)
					{
						Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i]);
					}
					
					_m_AudioList.Clear();
				}
				
				int voiceId  = TransitionUtil.GetViewHeroShoutSound(_LocalHeroID);
				if (AudioTable.ContainsKey(voiceId))
				{
					_m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(voiceId));
				}
			}
		}

		private void OnUpdate(object _obj)
		{
			if (_m_vExhibitionType == ActorExhibitionType.ActorUI)
			{
				// When the state is not looping and track 0's clip has finished, the RandomIdle
				// one-shot is over, so the hero goes back to looping Idle.
				if (null != _graphic && !_graphic.startingLoop &&
				    _graphic.AnimationState.GetCurrent(0).IsComplete)
				{
					_graphic.startingAnimation = SkeletonAnimName[0];
					_graphic.startingLoop = true;
					_graphic.AnimationState.SetAnimation(0, SkeletonAnimName[0], true);

					if (_manekiObj != null)
					{
						for (int i = 0; i < _manekiObj.Count; i++)
						{
							if (_manekiObj[i].sfxMono == null)
							{
								continue;
							}

							// Random-idle effects stop and idle-only effects restart, following
							// the clip change.
							if (_manekiObj[i].IsRandomIdleSfx)
							{
								_manekiObj[i].sfxMono.Stop();
							}


							if (_manekiObj[i].IsIdleOnly)
							{
								_manekiObj[i].sfxMono.ReStart();
							}
						}
					}
				}
			}
		}

		public void OnClickHero()
		{
			if (_m_vExhibitionType == ActorExhibitionType.ActorUI)
			{
				// Clicks made while the one-shot plays are ignored, because startingLoop stays
				// false until OnUpdate restores Idle.
				if (null != _graphic && _graphic.startingLoop)
				{
					_index++;
					// With two names this always lands on 1: from 0 it steps to 1, and from 1 it
					// steps to 2, which wraps back to 1.
					if (_index >= SkeletonAnimName.Length)
					{
						_index = 1;
					}

					_graphic.startingAnimation = SkeletonAnimName[_index];
					_graphic.startingLoop = false;
					_graphic.AnimationState.SetAnimation(0, SkeletonAnimName[_index], false);

					if (_manekiObj != null)
					{
						for (int i = 0; i < _manekiObj.Count; i++)
						{
							if (_manekiObj[i].sfxMono == null)
							{
								continue;
							}

							// Every attached effect switches to its random-idle effect together
							// with the clip.
							_manekiObj[i].sfxMono.PlayRandomIdleSfx();
						}
					}
					
					if (_index == 1)
					{
						if (_m_AudioList == null)
						{
							_m_AudioList = new List<long>();
						}
						else
						{
							for (int i = 0; i < _m_AudioList.Count; i++)
							{
								Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i]);
							}

							_m_AudioList.Clear();
						}
						
						//英雄出现的喊话
						int voiceId = TransitionUtil.GetActorExhibitionSound(_LocalHeroID);
						if (AudioTable.ContainsKey(voiceId))
						{
							_m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(voiceId));
						}
						
						//设置音效切换
						voiceId = !viewAudio
							? TransitionUtil.GetBattleHeroShoutSound(_LocalHeroID)
							: TransitionUtil.GetViewHeroShoutSound(_LocalHeroID);

						// Alternates the shout: the first click plays the battle shout, the next
						// the view shout, then the battle shout again.
						viewAudio = !viewAudio;

						if (AudioTable.ContainsKey(voiceId))
						{
							_m_AudioList.Add(Singleton<PlayAudioMgr>.instance.playOneShotClip(voiceId));
						}
					}
				}
			}
		}
		
		private void ResObjCallBack(_ATALObjResObj<GameObject> _obj)
		{
			if (_obj == null)
			{
				return;
			}


			// Same clean-before-create rule as the Spine path.
			if (_cameraTransform.transform.childCount > 0)
			{
				CleanActorExhibition();
				CleanTutorialActorExhibition();
			}

			var go = _obj.createObj(_m_alResObjList);

			if (null != go)
			{
				if (_m_vExhibitionType == ActorExhibitionType.Tutorial)
				{
					_tutorialHero = UnityEngine.Object.Instantiate(go);
					_actorRace = _tutorialHero.transform.GetComponent<WCGActorRace>();
					_actorRace.animator.SetFloat("att_s", 1);
					_actorRace.enabled = false;
					_tutorialHero.transform.SetParent(_cameraTransform.transform);
					_tutorialHero.transform.localPosition = new Vector3(_actorLvlData.ModelShowPosX, _actorLvlData.ModelShowPosY, 0);
					_tutorialHero.transform.localScale = new Vector3(_actorLvlData.ModelShowScale, _actorLvlData.ModelShowScale, _actorLvlData.ModelShowScale);
					// 3D models are turned 180 degrees around Y and scaled on all three axes by
					// ModelShowScale.
					_tutorialHero.transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));
				
					// Effects are attached only when ActorEffectTable has a row for the hero.
					if(ActorEffectTable.ContainsKey(_LocalTutorialHeroID))
					    Singleton<ManekiMgr>.instance.PlaySfx(_LocalTutorialHeroID, _tutorialHero, false, RefresTutorialManekiObjList);
				
					_tutorialHero.SetActive(true);
				}
				else
				{
					_heroclone = UnityEngine.Object.Instantiate(go);
					_actorRace = _heroclone.transform.GetComponent<WCGActorRace>();
					_actorRace.animator.SetFloat("att_s", 1);
					_actorRace.enabled = false;
					_heroclone.transform.SetParent(_cameraTransform.transform);
					_heroclone.transform.localPosition = new Vector3(_actorLvlData.ModelShowPosX, _actorLvlData.ModelShowPosY, 0);
					_heroclone.transform.localScale = new Vector3(_actorLvlData.ModelShowScale, _actorLvlData.ModelShowScale, _actorLvlData.ModelShowScale);
					_heroclone.transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));	
					
					if(ActorEffectTable.ContainsKey(_LocalHeroID))
				        Singleton<ManekiMgr>.instance.PlaySfx(_LocalHeroID, _heroclone, false, RefresManekiObjList);
					
				
					_heroclone.SetActive(true);
					// The exhibition 3D hero starts on Victory; the tutorial copy is given no clip
					// here.
					_actorRace.animator.Play("Victory",0);
				}
			}
		}

		/// <summary>
		/// Called by ManekiMgr for each effect it attaches; the list is created on first use and
		/// set back to null by CleanActorExhibition.
		/// </summary>
		public void RefresManekiObjList(ManekiObj _obj)
		{
			if (_manekiObj == null)
			{
				_manekiObj = new List<ManekiObj>();
			}

			_manekiObj.Add(_obj);
		}

		
		public void RefresTutorialManekiObjList(ManekiObj _obj)
		{
			if (_tutorialObj == null)
			{
				_tutorialObj = new List<ManekiObj>();
			}

			_tutorialObj.Add(_obj);
		}
		
		// 销毁展览界面模型
		public void CleanActorExhibition()
		{
			//检查有没有在播放的声音 如果有停止
			if(_m_AudioList!=null)
			{
				for (int i=0; i<_m_AudioList.Count; i++ )
			    {
						Singleton<PlayAudioMgr>.instance.stopClip(_m_AudioList[i]);
				}
				
				_m_AudioList.Clear();
			}

			if (_manekiObj != null)
			{
				for (int i = 0; i < _manekiObj.Count; i++)
				{
					if (_manekiObj[i].sfxMono == null)
					{
						continue;
					}

					// The follower is unhooked from its SkeletonGraphic before the effect is
					// discarded and the hero destroyed.
					var fllower = _manekiObj[i].sfxMono.transform.GetComponent<BoneFollowerGraphic>();

					if (null != fllower)
					{
						fllower.SkeletonGraphic = null;
					}
					
					_manekiObj[i].forceDiscard();
				}

				_manekiObj = null;
			}
			if (_heroclone != null)
			{
				UnityEngine.Object.Destroy(_heroclone);
				_heroclone = null;
				// Clearing the id lets LoadActor reload the same hero later.
				_LocalHeroID = 0;
			}

			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, null);

			// Discards objects created for both views, since the tutorial path also creates its
			// objects into this container.
			if (_m_alResObjList != null)
			{
				_m_alResObjList.discard();
			}
		}

		// 销毁剧情界面模型
		public void CleanTutorialActorExhibition()
		{
			// Tutorial counterpart of CleanActorExhibition; it leaves audio, the UPDATE handler
			// and the resource container untouched.
			if (_tutorialObj != null)
			{
				for (int i = 0; i < _tutorialObj.Count; i++)
				{
					if (_tutorialObj[i].sfxMono == null)
					{
						continue;
					}

					var fllower = _tutorialObj[i].sfxMono.transform.GetComponent<BoneFollowerGraphic>();

					if (null != fllower)
					{
						fllower.SkeletonGraphic = null;
					}

					_tutorialObj[i].forceDiscard();
				}

				_tutorialObj = null;
			}
			if (_tutorialHero != null)
			{
				UnityEngine.Object.Destroy(_tutorialHero);
				_tutorialHero = null;
				_LocalTutorialHeroID = 0;
			}
		}
	}
}
