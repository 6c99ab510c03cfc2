/*
 * Builds and drives the on-screen model of one battle actor from its logic entity. CreateActorView
 * records the instance id and starts an asynchronous model load that ends in LoadActorCallBack. It
 * also preloads effect data, sfx and sounds, registers this object as a state, velocity or hp
 * listener, and queues subordinate actors for heroes and buildings. The listener callbacks turn
 * logic events into animator flags, 2D animation states, move speed and building damage layers.
 * Hurt tips are shown one at a time through HitTipTask. Death runs dealCoroutine and then
 * DestroyActorView, whose non-quick hero path fades the model through DelayTask before destroying
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using TrueSync;
using Debug = Services.Debug;

namespace SLGBattle.View
{
    #region 委托回调
    /// <summary>
    /// Receives the finished view object. CreateActorView stores it, and LoadActorCallBack invokes
    /// it once the model hierarchy, animator and 2D or 3D component are set up.
    /// </summary>
    public delegate void CreateActorViewCallback(ActorViewObj _actorview);
    #endregion
    public partial class ActorViewObj : IActorStateListener, IValocityListener, IActorHpListener, GarvaFen._IALCoroutineDealer
    {
        /// <summary>
        /// Value written to the animator float "att_s". It stays 1.0 unless the 3D controller has a
        /// clip named "Attack_1". In that case LoadActorCallBack replaces it with that clip's
        /// length divided by the attack skill's action time in seconds.
        /// </summary>
        private float _m_AttackInterval = 1.0f;

        #region Fields
        /// <summary>
        /// Death skill id captured when the DEATH state arrives. dealCoroutine reads it and treats
        /// 0 as no death skill, destroying the view at once.
        /// </summary>
        private int _m_DeathID;

        /// <summary>
        /// Cached at creation so DestroyActorView can choose the hero fade path without looking up
        /// the entity, which that method allows to be missing.
        /// </summary>
        private SLGGame.RefData.EnumActorType _m_ActorType;
        /// <summary>
        /// Key used to look up the logic entity again in every callback. It is set by
        /// CreateActorView before any load starts.
        /// </summary>
        private uint _m_actorInstanceId;

        /// <summary>
        /// 所属战场ID
        /// </summary>
        private int _m_actorBattlegroundID;
        /// <summary>
        /// Source of every logic entity lookup in this class and of the meta service used for
        /// effect data, sfx cleanup and view destruction. It is supplied by the constructor.
        /// </summary>
        private Contexts _m_Contexts;

        /// <summary>
        /// 模型材质
        /// </summary>
        private Material _m_LoadMaterial;

        /// <summary>
        /// 延迟执行的任务，做死亡淡化
        /// </summary>
        private DelayTask _m_DelayTask;

        /// <summary>
        /// 当前消融值
        /// </summary>
        private float _m_CurVale = 0f;

        /// <summary>
        /// Name of the material asset inside the loaded bundle: "ActorMat_", the model main id, "_"
        /// and the sub id. _onAssetLoaded loads by this name and puts it in its error logs.
        /// </summary>
        private string _m_Actormat;

        /// <summary>
        /// Effect objects handed back by the ManekiMgr PlaySfx callback. They are added through
        /// RefresManekiObjList and exposed as ManekiObjList.
        /// </summary>
        private List<SLGGame.ManekiObj> _m_ManekiObj = new List<SLGGame.ManekiObj>();

        /// <summary>
        /// Sfx ids gathered by CreateActorView from the attack bullet, the skill self and target
        /// lists, and the birth skill triggers, then preloaded. The list is cleared at the start of
        /// each CreateActorView call.
        /// </summary>
        List<long> _m_sfxList = new List<long>();

        /// <summary>
        /// Set only for 3D models whose WCGActorRace exposes an animator. It stays null for 2D
        /// actors.
        /// </summary>
        private Animator _mAnimator;

        /// <summary>
        /// Creation callback stored by CreateActorView and called from LoadActorCallBack, which
        /// logs an error instead when it is null.
        /// </summary>
        private CreateActorViewCallback _m_callback;

        /// <summary>
        /// Pending special hurt tips. HitTipTask shows the oldest one roughly every 0.3 seconds,
        /// and the DEATH state discards whatever is left.
        /// </summary>
        Queue<HurtTipFont> _m_QueueHurtTip = new Queue<HurtTipFont>();

        /// <summary>
        /// Single reused task instance. It is alternately scheduled for the next frame and run as a
        /// coroutine, so showing a tip and waiting take turns.
        /// </summary>
        HitTipTask _m_HitTipTask;

        /// <summary>
        /// Lazy cache of the holder's transform, filled on the first read of ModelTr.
        /// </summary>
        Transform _m_modleGoTr;
        #endregion

        #region Properties
        /// <summary>
        /// 英雄实例Id【本质为st_ObjInstActor中的InstID】
        /// </summary>
        public uint ActorInstanceId
        {
            get
            {
                return _m_actorInstanceId;
            }
        }

        /// <summary>
        /// actor实例，挂载所有表现相关内容
        /// </summary>
        public GameObject ActorGo
        {
            get
            {
                return _m_actorGo;
            }
        }

        public GameObject ModelGo
        {
            get
            {
                return _m_modelGo;
            }
        }

        public Transform ModelTr
        {
            get
            {
                // The holder is created in LoadActorCallBack, so this must only be read after the
                // model load has completed; before that, _m_modelGo is still null.
                if (_m_modleGoTr == null)
                {
                    _m_modleGoTr = _m_modelGo.transform;
                }
                return _m_modleGoTr;
            }
        }

        public Animator Animator { get { return _mAnimator; } }

        /// <summary>
        /// 3D模型
        /// </summary>
        public SLGGame.WCGActorRace ActorModel3D
        {
            get
            {
                return _mActorModel3D;
            }
        }
        /// <summary>
        /// 2D模型
        /// </summary>
        public SLGGame.WCGActorModel ActorModel2D
        {
            get
            {
                return _mActorModel2D;
            }
        }

        public List<SLGGame.ManekiObj> ManekiObjList
        {
            get
            {
                return _m_ManekiObj;
            }
        }

        #endregion

        #region Ctor
        /// <summary>
        /// 防止无参数构造函数
        /// </summary>
        public ActorViewObj(Contexts _contexts)
        {
            // Every lookup and service call in this class goes through these contexts, so they
            // must be given before CreateActorView runs.
            _m_Contexts = _contexts;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Callback passed to ManekiMgr.PlaySfx. Besides recording the effect, it moves it to the
        /// ignore layer when the actor's battleground id is above 1, the same condition under which
        /// LoadActorCallBack hides the model.
        /// </summary>
        private void RefresManekiObjList(SLGGame.ManekiObj _obj)
        {
            _m_ManekiObj.Add(_obj);
            if (_m_actorBattlegroundID > 1)
            {
                _obj.sfxMono.setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
            }
        }

        /// <summary>
        /// 异步加载Actor回调
        /// </summary>
        /// <param name="obj"></param>
        private void LoadActorCallBack(_ATALObjResObj<GameObject> obj)
        {
            // Any other result type returns silently, so neither the view nor the creation
            // callback is produced for it.
            var modelObj = obj as SLGGame.SLGModelResCore.SLGModelResObj;
            if (modelObj == null)
            {
                return;
            }

            // instance object
            if (!modelObj.Inited)
            {
                // Instantiates the resource's object under the battle controller's prefab
                // container while Inited is not set. After that, the existing modelObj.obj is used
                // as the template.
                modelObj.createObj(SLGGame.SingletonMonoBehaviour<SLGGame.BattleControllerMono>.Instance.BattleActorPrefabListContainer);
            }
            if (modelObj.obj == null)
            {
                Debug.LogErrorFormat("{0}加载的Actor Prefab为空", _m_actorInstanceId.ToString());
                return;
            }

            // If no logic entity exists for the id by the time the load finishes, nothing is built
            // and the creation callback is not invoked.
            LogicEntity logicEntity = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
            if (logicEntity == null)
            {
                Debug.LogErrorFormat("instanceId= {0} 的逻辑层的实体不存在", _m_actorInstanceId.ToString());
                return;
            }
            var comp = logicEntity.actorInstance;
            //根据当前单位类型去确定位置
            Vector3 _pos = new Vector3(logicEntity.position.PosV3.x.AsFloat(), logicEntity.position.PosV3.y.AsFloat(), logicEntity.position.PosV3.z.AsFloat());
            Quaternion _quat = Quaternion.identity;
            // Facing depends on model type and side. For 3D models, any side other than Defender
            // faces yaw 0 and Defender faces 180. For 2D models, the yaws are 120 and 150.
            if (comp.ActorRef.ModelType == SLGGame.RefData.EnumHeroModelType.MODEL_3D)
            {
                _quat = comp.Comp != Comp.Defender ? Quaternion.Euler(0, 0, 0) : Quaternion.Euler(0, 180, 0);
            }
            else
            {
                _quat = comp.Comp != Comp.Defender ? Quaternion.Euler(0, 120, 0) : Quaternion.Euler(0, 150, 0);
            }
            // An empty holder carries the logic position and facing. The prefab instance sits
            // beneath it, so scale is applied to the instance and destruction targets the holder.
            _m_modelGo = new GameObject();
            _m_modelGo.transform.rotation = _quat;
            _m_modelGo.transform.position = _pos;

            _m_actorGo = GameObject.Instantiate(modelObj.obj, Vector3.zero, Quaternion.identity);
            // With worldPositionStays false, the instance keeps zero local offset and identity
            // local rotation, so it sits exactly at the holder's pose.
            _m_actorGo.transform.SetParent(_m_modelGo.transform, false);
            // The holder is parented after its world pose is set. The default worldPositionStays
            // keeps that pose under ActorViewRoot.
            _m_modelGo.transform.SetParent(SLGGame.SingletonMonoBehaviour<SLGGame.BattleControllerMono>.Instance.ActorViewRoot);
            // 设置Actor模型大小
            Transform charTr = _m_actorGo.transform;

            // Scale comes from the level row and is applied uniformly to the instance. For
            // example, ModelScale 1.5 gives localScale (1.5, 1.5, 1.5).
            float num = comp.ActorLvlRef.ModelScale;

            _m_actorGo.transform.localScale = new Vector3(num, num, num);

            // Both tasks hold a back reference to this object and are created once per loaded
            // model. AddHurtTip schedules the hit tip task, and DestroyActorView schedules the
            // fade.
            _m_DelayTask = new DelayTask(this);
            _m_HitTipTask = new HitTipTask(this);
            if (comp.ActorRef.ModelType == SLGGame.RefData.EnumHeroModelType.MODEL_3D)
            {
                // 3d
                _mActorModel3D = charTr.GetComponent<SLGGame.WCGActorRace>();

                if (null != _mActorModel3D.animator)
                {
                    //获取动画机
                    _mAnimator = _mActorModel3D.animator;

                    var animatorCons = _mAnimator.runtimeAnimatorController;
                    //动画播放机对应的动画数量
                    var clipsLength = animatorCons.animationClips;
                    // Takes the first clip named "Attack_1". If the controller has none, att_s
                    // receives the default 1.0.
                    for (int i = 0; i < clipsLength.Length; i++)
                    {
                        if (clipsLength[i].name == "Attack_1")
                        {
                            SLGGame.RefData.SkillLevel skill = SLGGame.RefData.SkillLevelTable.SkillLevelsByKey(comp.ActorLvlRef.AttackSkillId);
                            // ActionTime is in milliseconds, hence the 0.001 factor. For example,
                            // a 1.2 s clip with ActionTime 800 gives 1.2 / 0.8 = 1.5.
                            _m_AttackInterval = clipsLength[i].length / ((float)skill.ActionTime * 0.001f);
                            
                            break;
                        }
                    }
                    _mAnimator.SetFloat("att_s", _m_AttackInterval);
                }
                // The race component receives the same facing as the holder.
                _mActorModel3D.setRotation(_quat);

                if (null != _mActorModel3D.ActorMeshRenderer)
                {
                    //加载模型材质
                    _m_Actormat = SLGGame.StringUtil.StringBuild("ActorMat_", logicEntity.actorInstance.ActorLvlRef.Model.MainId, "_", comp.ActorLvlRef.Model.SubId);
                    var mapActorMat = SLGGame.StringUtil.StringBuild(SLGGame.DmConstant.ActorMatString, logicEntity.actorInstance.ActorLvlRef.Model.MainId);
                    // Loading is asynchronous: the prefab's own material stays visible until
                    // _onAssetLoaded swaps it.
                    SLGGame.SLGGameResModule.instance.loadAsset(mapActorMat, _onAssetLoaded);
                }

                // Effects are played only for actor ids present in ActorEffectTable. Each spawned
                // effect is reported back through RefresManekiObjList.
                if (SLGGame.RefData.ActorEffectTable.ContainsKey(comp.ActorRef.Id))
                {
                    SLGGame.Singleton<SLGGame.ManekiMgr>.instance.PlaySfx(comp.ActorRef.Id, _m_actorGo, false, RefresManekiObjList);
                }

                //如果actor在演武场里，隐藏模型
                if (comp.BattlegroundID > 1)
                {
                    _mActorModel3D.hideModel();
                }
            }
            else
            {
                // 2d
                _mActorModel2D = charTr.GetComponent<SLGGame.WCGActorModel>();

                // The 2D model is initialised and its FSM started before any animation state is
                // set. setRelation receives true only for the Attacker side.
                _mActorModel2D.init();
                _mActorModel2D.FSM.StartFSM();
                _mActorModel2D.setRelation(comp.Comp == Comp.Attacker);

                _mActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.Idle);
                // Idle and flipped is the same starting pose that the BIRTH state applies later.
                _mActorModel2D.FSM.setFlip(true);
                //如果actor在演武场里，隐藏模型
                if (comp.BattlegroundID > 1)
                {
                    _mActorModel2D.hideModel();
                }
            }

            // The callback runs once the view is fully set up, before the RVO mode change below.
            if (_m_callback != null)
            {
                _m_callback(this);
            }
            else
            {
                Debug.LogError("创建角色表现层对象的回调函数为空！");
            }

            //如果Actor为演武场的，不考虑对象之间避障
            if ((comp.BattlegroundID > 1) && comp.ActorRef.ActorType != SLGGame.RefData.EnumActorType.HERO)
            {
                // For non-hero actors in battlegrounds above 1, the RVO agent with the same
                // instance id is switched to low sensitive mode. Heroes keep their normal
                // avoidance.
                RVO.Simulator.Instance.SetAgentInLowSensitiveMode(comp.InstanceId);
            }
        }

        /// <summary>
        /// 添加特殊伤害类型的UI表现
        /// </summary>
        public void AddHurtTip(EWCGSpecialHurtTipType _type, string _details)
        {
            // An empty queue means no HitTipTask chain is running, so only the first tip of a
            // burst starts one. Later tips are picked up by the chain already running.
            if (_m_QueueHurtTip.Count == 0)
            {
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(_m_HitTipTask);
            }
            HurtTipFont font = new HurtTipFont();
            font.Details = _details;
            font.HurtTipType = _type;
            _m_QueueHurtTip.Enqueue(font);
        }

        /// <summary>
        /// 创建角色实例
        /// </summary>
        /// <param name="_actorInstId"></param>
        public void CreateActorView(uint _actorInstId, CreateActorViewCallback _callback)
        {
            // The id and callback are stored before loading because LoadActorCallBack runs later
            // and reads both.
            _m_actorInstanceId = _actorInstId;
            _m_callback = _callback;
            // Precondition: a logic entity with this instance id must already exist, since its
            // actorInstance is read directly.
            LogicEntity entity = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_actorInstId);
            ActorInstanceComponent _actorInstance = entity.actorInstance;
            //所属战场ID
            _m_actorBattlegroundID = _actorInstance.BattlegroundID;
            //单位类型
            _m_ActorType = _actorInstance.ActorRef.ActorType;
            //获取英雄带有Level的配置信息
            var actorLvl = SLGGame.RefData.ActorLvlTable.ActorLvlsByKey(_actorInstance.ActorRef.Id);

            #region 模型
            // Without a model row no load starts, so LoadActorCallBack and the creation callback
            // never run for this actor.
            if (actorLvl.Model != null)
            {
                int model_subid = actorLvl.Model.Value.SubId;
                if (_actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.NORMAL)
                {
                    // NORMAL units encode the side in the sub id. SubId 35 becomes 351 for
                    // Attacker and 352 for any other side. Other actor types use SubId unchanged.
                    model_subid = _actorInstance.Comp == Comp.Attacker ? model_subid * 10 + 1 : model_subid * 10 + 2;
                }
                SLGGame.SLGModelResCore.instance.loadObj(actorLvl.Model.Value.MainId, model_subid, LoadActorCallBack);
            }
            #endregion

            #region 被动
            // Cleared because the list is an instance field kept between calls.
            _m_sfxList.Clear();
            if (SLGGame.RefData.SkillActiveEffectTable.ContainsKey(actorLvl.AttackSkillId))
            {
                var attack = SLGGame.RefData.SkillActiveEffectTable.SkillActiveEffectsByKey(actorLvl.AttackSkillId);

                // For an attack that fires a bullet, the bullet's first active effect has its
                // serialized info prepared through SkillUtils, and the bullet's first sfx id is
                // queued for preload.
                if (attack.BulletId != 0)
                {
                    //如果英雄是子弹，则预加载子弹sfx,如英雄 蔡文姬
                    SLGGame.RefData.Bullet bullet = SLGGame.RefData.BulletTable.BulletsByKey(attack.BulletId);
                    SLGGame.RefData.Effect _effectData = SLGGame.RefData.EffectTable.EffectsByKey(bullet.ActiveEffectList(0));
                    _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_effectData.Id, _effectData.EffectInfoList);
                    _m_sfxList.Add(bullet.SfxId(0));
                }
            }
            // Each non-zero skill in the level row has all its active effects prepared and its
            // self and target sfx ids queued. Empty skill slots hold id 0 and are skipped.
            for (var t = 0; t < actorLvl.SkillInfoListLength; ++t)
            {
                var skillIdList = actorLvl.SkillInfoList(t);
                var skillInfo = skillIdList.Value;
                if (skillInfo.Skillid == 0)
                {
                    continue;
                }
                var active = SLGGame.RefData.SkillActiveEffectTable.SkillActiveEffectsByKey(skillInfo.Skillid);
                for (var p = 0; p < active.ActiveEffectListLength; ++p)
                {
                    var activeIndex = active.ActiveEffectList(p);
                    SLGGame.RefData.Effect _effectdata = SLGGame.RefData.EffectTable.EffectsByKey(activeIndex);
                    _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_effectdata.Id,
                        _effectdata.EffectInfoList);
                }
                for (var j = 0; j < active.SelfSfxIdLength; ++j)
                {
                    _m_sfxList.Add(active.SelfSfxId(j));
                }

                for (var j = 0; j < active.TargetSfxIdLength; ++j)
                {
                    _m_sfxList.Add(active.TargetSfxId(j));
                }
            }
            // The birth skill and the anger skill walk their trigger effects the same way,
            // skipping trigger id 0. Only the birth skill triggers add sfx ids to the preload
            // list.
            if (actorLvl.BirthSkillId != 0)
            {
                var skill = SLGGame.RefData.SkillLevelTable.SkillLevelsByKey(actorLvl.BirthSkillId); 
                for (var j = 0; j < skill.IntoSkillTriggerEffectLength; ++j)
                {
                    var triggerId = skill.IntoSkillTriggerEffect(j);
                    if (triggerId == 0)
                    {
                        continue;
                    }
                    var trigger = SLGGame.RefData.SkillTriggerEffectTable.SkillTriggerEffectsByKey(triggerId);
                    for (var p = 0; p < trigger.TriggerEffectListLength; ++p)
                    {
                        var triggerIndex = trigger.TriggerEffectList(p);
                        SLGGame.RefData.Effect _effectdata = SLGGame.RefData.EffectTable.EffectsByKey(triggerIndex);
                        _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_effectdata.Id,
                            _effectdata.EffectInfoList);
                    }
                    for (var p = 0; p < trigger.PlaySfxIdListLength; ++p)
                    {
                        var triggerIndex = trigger.PlaySfxIdList(p);
                        _m_sfxList.Add(triggerIndex);
                    }
                }
            }

            if (actorLvl.AttackGetAngerSkillId != 0)
            {
                var skill = SLGGame.RefData.SkillLevelTable.SkillLevelsByKey(actorLvl.AttackGetAngerSkillId);
                for (var j = 0; j < skill.IntoSkillTriggerEffectLength; ++j)
                {
                    var triggerId = skill.IntoSkillTriggerEffect(j);
                    if (triggerId == 0)
                    {
                        continue;
                    }
                    var trigger = SLGGame.RefData.SkillTriggerEffectTable.SkillTriggerEffectsByKey(triggerId);
                    for (var p = 0; p < trigger.TriggerEffectListLength; ++p)
                    {
                        var triggerIndex = trigger.TriggerEffectList(p);
                        SLGGame.RefData.Effect _effectdata = SLGGame.RefData.EffectTable.EffectsByKey(triggerIndex);
                        _m_Contexts.meta.service.I.SkillUtils.GetEffectSerializeInfo(_effectdata.Id,
                            _effectdata.EffectInfoList);
                    }
                }
            }

            #endregion
            #region 特效资源预加载

            // Sfx ids are stored as long but the table is keyed by int, hence the cast. Each entry
            // is preloaded with no completion callback.
            for (int t = 0; t < _m_sfxList.Count; t++)
            {
                SLGGame.RefData.Sfx sfx = SLGGame.RefData.SfxTable.SfxsByKey((int)_m_sfxList[t]);
                SLGGame.SingletonMonoBehaviour<SLGGame.BattleControllerMono>.Instance.PreLoadMgr.preLoadSfx(sfx.SfxIndex.Value, null);
            }
            #endregion

            #region 预加载战斗音效
            // Sound preloading depends on the actor type. Types without a case here, such as
            // BUILDING, preload no sounds.
            switch (_actorInstance.ActorRef.ActorType)
            {
                case SLGGame.RefData.EnumActorType.NORMAL:
                       {
                           // NORMAL unit sound ids are the actor id times 10000 plus each of the
                           // first three _soilderSoundID entries. For example, actor id 12 gives
                           // 120000 plus the entry.
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(
                                   _actorInstance.ActorRef.Id * 10000 + SLGGame.TransitionUtil._soilderSoundID[0]);
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(
                                   _actorInstance.ActorRef.Id * 10000 + SLGGame.TransitionUtil._soilderSoundID[1]);
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(
                                   _actorInstance.ActorRef.Id * 10000 + SLGGame.TransitionUtil._soilderSoundID[2]);
                                       break;
                       }
                case SLGGame.RefData.EnumActorType.HERO:
                       {
                            // Heroes preload their sfx views, then the attack, shout and skill
                            // sounds that TransitionUtil resolves from the actor id.
                            _m_Contexts.meta.service.I.gameViewService.PreloadActorSfxView(_actorInstance.InstanceId);
    
                           var attackSoundId = SLGGame.TransitionUtil.GetBattleHeroNormalSound(
                               _actorInstance.ActorRef.Id);
                           var ShoutSoundId = SLGGame.TransitionUtil.GetBattleHeroShoutSound(_actorInstance.ActorRef.Id);
                           var SkillSoundId = SLGGame.TransitionUtil.GetBattleHeroSkillSound(_actorInstance.ActorRef.Id);
                   
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(attackSoundId);
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(ShoutSoundId);
                           SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(SkillSoundId);
                               break;
                       }
                case SLGGame.RefData.EnumActorType.APPARATUS:
                       {
                            _m_Contexts.meta.service.I.gameViewService.PreloadActorSfxView(_actorInstance.InstanceId);

                           // Apparatus actors preload an attack sound only when the level row has
                           // an attack skill.
                           if (actorLvl.AttackSkillId != 0)
                           {
                               var attackSoundId = SLGGame.TransitionUtil.GetBattleHeroNormalSound(
                               _actorInstance.ActorRef.Id);
                   
                               SLGGame.Singleton<SLGGame.PlayAudioMgr>.instance.PreloadBattleSound(attackSoundId);

                           }
                               break;
                       }
            }
            #endregion
            // Every actor gets the state listener. Only heroes get the velocity listener and only
            // buildings the hp listener, which is why DestroyActorView checks each one before
            // removing it.
            entity.AddActorStateListener(this);
            if (_actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.HERO)
            {
                // A hero's troops come from its ArmyRefID row. ArmyNum create commands are queued,
                // each with a fresh sid, the hero's side, battleground and team, and the hero's
                // instance id as owner.
                SLGGame.RefData.Actor heroArmy = SLGGame.RefData.ActorTable.ActorsByKey(_actorInstance.ArmyRefID);
                int armyNum = heroArmy.ArmyNum;
                List<uint> subordinate = new List<uint>();
                for (int t = 0; t < armyNum; t++)
                {
                    ActorCreateInfo data;
                    data.ActorSid = _m_Contexts.meta.service.I.BattleUtils.GetNewActorSid();
                    data.ActorRefId = _actorInstance.ArmyRefID;
                    data.Comp = _actorInstance.Comp;
                    data.ArmyRefID = 0;
                    // Each troop's slot comes from GetGridPos, given the troop count, slot index
                    // t, the hero's birth position and whether the hero is on the Attacker side.
                    TSVector2 pos = _m_Contexts.meta.service.I.BattleUtils.GetGridPos(Mathf.Clamp(armyNum, 0, armyNum), t, _actorInstance.BirthPos, _actorInstance.Comp == Comp.Attacker);
                    data.BirthPos = pos;
                    data.BattlegroundID = _actorInstance.BattlegroundID;
                    data.TeamIndex = _actorInstance.TeamIndex;
                    data.OwnerID = (int)_actorInstance.InstanceId ;
                    data.ActorPropertie = new ActorProperties();
                    // Sids are collected as they are generated, so the whole list is attached in
                    // one AddSubordinate call after the loop.
                    CreateActorCommandSystem.AddCommand(_m_Contexts, data);
                    subordinate.Add(data.ActorSid);
                }
                entity.AddSubordinate(subordinate);
                entity.AddValocityListener(this);
                entity.AddShieldChg(_actorInstance.InstanceId, false);
                entity.AddDotChg(_actorInstance.InstanceId, 0, false);
            }
            else if (_actorInstance.ActorRef.ActorType == SLGGame.RefData.EnumActorType.BUILDING)
            {
                List<uint> subordinate = new List<uint>();
                // Buildings always get six subordinates built from the DeadmanID actor ref. Each
                // is placed by slot index t through GetDeadmanPos and given Hp 10000.
                for (int t = 0; t < 6; t++)
                {
                    ActorCreateInfo data;
                    data.ActorSid = _m_Contexts.meta.service.I.BattleUtils.GetNewActorSid();
                    data.ActorRefId = SLGGame.DmConstant.DeadmanID;
                    data.Comp = _actorInstance.Comp;
                    data.ArmyRefID = 0;
                    TSVector2 pos = _m_Contexts.meta.service.I.BattleUtils.GetDeadmanPos(t, _actorInstance.BirthPos);
                    data.BirthPos = pos;
                    data.BattlegroundID = _actorInstance.BattlegroundID;
                    data.TeamIndex = _actorInstance.TeamIndex;
                    data.OwnerID = (int)_actorInstance.InstanceId;
                    data.ActorPropertie = new ActorProperties();
                    data.ActorPropertie.Hp = 10000;
                    CreateActorCommandSystem.AddCommand(_m_Contexts, data);
                    subordinate.Add(data.ActorSid);
                }
                entity.AddSubordinate(subordinate);
                entity.AddActorHpListener(this);
            }
        }

        /// <summary>
        /// 材质加载回调
        /// </summary>
        /// <param name="_isSuc"></param>
        /// <param name="_assetObj"></param>
        public void _onAssetLoaded(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
        {
            // When the bundle fails, the prefab's original material stays in place and only an
            // error is logged.
            if (!_isSuc)
            {
                UnityEngine.Debug.LogError(_m_Actormat + " Basic Ref Download err!");
                return;
            }

            // A missing asset, or one that is not a Material, also leaves the prefab material in
            // place.
            _m_LoadMaterial = _assetObj.load(_m_Actormat) as Material;
            if (null == _m_LoadMaterial)
            {
                UnityEngine.Debug.LogError("_m_Actormat" + _m_Actormat + "Basic Ref Load err!");
                return;
            }
            // The renderer receives a copy of the loaded material, so per-actor writes such as
            // _DissMix in ActorDeathMelt do not alter the loaded asset.
            Material mat = UnityEngine.Object.Instantiate(_m_LoadMaterial) as Material;
            // _mActorModel3D is already set here, because this load is only issued from the 3D
            // branch of LoadActorCallBack.
            _mActorModel3D.ActorMeshRenderer.material = mat;
        }

        /// <summary>
        /// 演出角色因死亡而进行的溶解渐变
        /// </summary>
        public void ActorDeathMelt()
        {
            // Each call moves the dissolve value 2% of the remaining way toward 1: from 0 it gives
            // 0.02, then 0.0396, then about 0.0588. DelayTask calls it once per frame for about
            // 0.6 seconds, so the final value depends on frame rate. At 60 frames per second,
            // about 36 calls reach roughly 0.52.
            if (null != _mActorModel3D && null != _mActorModel3D.ActorMeshRenderer)
            {
                var val = Mathf.Lerp(_m_CurVale, 1, 0.02f);
                _mActorModel3D.ActorMeshRenderer.material.SetFloat("_DissMix", val);
                _m_CurVale = val;
            }
        }
        #endregion

        #region CallBack
        /// <summary>
        /// Velocity callback, registered only for heroes. It fetches the entity again and ignores
        /// dead or non-hero actors. It passes the coefficient to mov_s unclamped, unlike the MOVE
        /// and RUN state, which caps it at 1.5.
        /// </summary>
        public void OnValocity(LogicEntity _entity, FP Value, FP Coefficient)
        {
            try
            {
                LogicEntity entity = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
                if (entity == null || entity.isActorDead)
                {
                    return;
                }
                if (entity.actorInstance.ActorRef.ActorType != SLGGame.RefData.EnumActorType.HERO)
                {
                    return;
                }

                if (ActorModel3D != null && _mAnimator != null)
                {
                    _mAnimator.SetFloat("mov_s", (float)Coefficient);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged here and not rethrown to the caller.
                Debug.LogException(ex);
            }
           
        }

        /// <summary>
        /// Maps logic states onto the 3D animator booleans and onto 2D FSM states. Every 3D branch
        /// except DEATH leaves exactly one of idle, attack, move, skill or victory set. States
        /// without a case change nothing, and exceptions are logged, not rethrown.
        /// </summary>
        public void OnActorState(LogicEntity entity, SLGGame.ESLGActorState ActorState)
        {
            try
            {
                switch (ActorState)
                {
                    // CONTROL puts a 3D model into the idle pose and resets the tank turn to 0,
                    // but leaves a 2D model as it was.
                    case SLGGame.ESLGActorState.CONTROL:
                        {
                            if (ActorModel3D != null)
                            {
                                Animator.SetBool("idle", true);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", false);

                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(0);
                                }
                            }
                            break;
                        }

                    // BIRTH only affects 2D models, resetting them to idle facing flipped, the
                    // same pose set at load.
                    case SLGGame.ESLGActorState.BIRTH:
                        {
                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.Idle);
                                ActorModel2D.FSM.setFlip(true);
                            }
                            break;
                        }

                    // IDLE on a 2D model calls setForceDealAni rather than setting an idle state
                    // directly.
                    case SLGGame.ESLGActorState.IDLE:
                        {

                            if (ActorModel3D != null)
                            {
                                if (Animator != null)
                                {
                                    Animator.SetBool("idle", true);
                                    Animator.SetBool("attack", false);
                                    Animator.SetBool("attack_slam", false);
                                    Animator.SetBool("move", false);
                                    Animator.SetBool("skill", false);
                                    Animator.SetBool("death", false);
                                    Animator.SetBool("victory", false);
                                }

                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(0);
                                }
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.setForceDealAni();
                            }
                            break;
                        }

                    // MOVE and RUN share this branch. It is the only one that sets the tank turn
                    // to 1; every other branch that sets it uses 0.
                    case SLGGame.ESLGActorState.MOVE: // fall through
                    case SLGGame.ESLGActorState.RUN:
                        {
                            if (ActorModel3D != null)
                            {
                                Animator.SetBool("idle", false);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", true);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", false);

                                // 策划要求在速度太快或太慢时会影响动作的表现，最高不超过1.5倍速
                                FP mov_s = TSMath.Min(entity.valocity.Coefficient, (FP)1.5f);
                                // For example, a coefficient of 2.0 plays at 1.5, while 0.8 stays
                                // 0.8; there is no lower limit.
                                Animator.SetFloat("mov_s", mov_s.AsFloat());

                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(1);
                                }
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.move);
                            }
                            break;
                        }

                    // DEATH raises only the death boolean and leaves the others as they were. It
                    // hides shadows and drops pending hurt tips, so HitTipTask ends after its next
                    // run. It then stores the death skill id and starts dealCoroutine, which later
                    // asks the view service to destroy this view.
                    case SLGGame.ESLGActorState.DEATH:
                        {
                            if (ActorModel3D != null)
                            {
                                if (Animator != null)
                                {
                                    Animator.SetBool("death", true);
                                }
                                if (null != ActorModel3D.GoShadow) ActorModel3D.GoShadow.SetActive(false);
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.death);
                                //隐藏阴影
                                for (int i = 0; i < ActorModel2D.staticShadowList.Count; i++)
                                {
                                    ActorModel2D.staticShadowList[i].gameObject.SetActive(false);
                                }
                            }
                            _m_QueueHurtTip.Clear();
                            _m_DeathID = entity.actorInstance.ActorLvlRef.DeathSkillId;
                            GarvaFen.ALCoroutineDealerMgr.instance.addCoroutine(this);
                           
                            break;
                        }

                    // SKILL uses the same 2D attack state as ATTACK.
                    case SLGGame.ESLGActorState.SKILL:
                        {
                            if (ActorModel3D != null)
                            {
                                Animator.SetBool("idle", false);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", true);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", false);
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.attack);
                            }
                            break;
                        }

                    case SLGGame.ESLGActorState.ATTACK:
                        {
                            if (ActorModel3D != null)
                            {
                                if (Animator != null)
                                {
                                    Animator.SetBool("idle", false);
                                    Animator.SetBool("attack", true);
                                    Animator.SetBool("attack_slam", false);
                                    Animator.SetBool("move", false);
                                    Animator.SetBool("skill", false);
                                    Animator.SetBool("death", false);
                                    Animator.SetBool("victory", false);
                                }

                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(0);
                                }
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.attack);
                            }
                            break;
                        }

                    // VICTORY sets its flag only when both the 3D model and its animator exist. A
                    // 2D model returns to idle.
                    case SLGGame.ESLGActorState.VICTORY:
                        {
                            if (ActorModel3D != null && Animator != null)
                            {
                                Animator.SetBool("idle", false);
                                Animator.SetBool("attack", false);
                                Animator.SetBool("attack_slam", false);
                                Animator.SetBool("move", false);
                                Animator.SetBool("skill", false);
                                Animator.SetBool("death", false);
                                Animator.SetBool("victory", true);

                                if (ActorModel3D.TankTurnRound != null)
                                {
                                    ActorModel3D.SetTankTurnRound(0);
                                }
                            }

                            if (ActorModel2D != null)
                            {
                                ActorModel2D.FSM.Set2DAnimState(SLGGame.Actor2DAnimState.Idle);
                            }
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// 销毁活动单位游戏对象
        /// </summary>
        public void DestroyActorView(bool _quick)
        {
            //注销监听状态
            LogicEntity entity = _m_Contexts.logic.GetEntityWithActorInstanceInstanceId(_m_actorInstanceId);
            // Listeners are removed before any fade starts, so logic events no longer reach this
            // view while it dissolves. The has checks matter because velocity and hp listeners
            // exist only for heroes and buildings.
            if (entity != null)
            {
                if (entity.hasActorStateListener)
                {
                    entity.RemoveActorStateListener(this, true);
                }
                if (entity.hasValocityListener)
                {
                    entity.RemoveValocityListener(this, true);
                }
                if (entity.hasActorHpListener)
                {
                    entity.RemoveActorHpListener(this, true);
                }
            }


            // Sfx views keyed by this instance id are cleaned immediately on both paths.
            _m_Contexts.meta.service.I.gameViewService.CleanSfxViewObj(_m_actorInstanceId);
            // Only a hero with _quick false fades out through DelayTask. Every other case destroys
            // the holder, and the prefab instance under it, right away.
            if (_m_ActorType == SLGGame.RefData.EnumActorType.HERO && !_quick)
            {
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(_m_DelayTask);
            }
            else if (_m_modelGo != null)
            {
                _m_actorGo = null;
                GameObject.Destroy(ModelGo);
                _m_modelGo = null;
            }
        }

        /// <summary>
        /// Hp callback for buildings with 3D models. It shows one of three damage layers at
        /// chgLayerList indices 1 to 3 by hp ratio, leaves index 0 untouched, and does nothing when
        /// the list has fewer than four entries.
        /// </summary>
        public void OnActorHp(LogicEntity _entity, FP Hp)
        {
            if (_entity.isActorDead)
            {
                return;
            }
            //仅对塔需要处理的变化UI
            if (_entity.actorInstance.ActorRef.ActorType != SLGGame.RefData.EnumActorType.BUILDING || _mActorModel3D == null)
            {
                return;
            }
            
            // Ratio of current hp to the Hp in Properties, or 0 when that is zero. For example,
            // 450 of 1000 is 0.45, which falls in the middle band and shows layer 2.
            FP hpRatio = _entity.actorInstance.Properties.Hp != 0 ? _entity.actorHp.Hp / _entity.actorInstance.Properties.Hp : 0;
            // Above 0.7 shows layer 1, above 0.3 up to 0.7 shows layer 2, and 0.3 or below shows
            // layer 3. The activeSelf check skips toggling when the wanted layer is already shown.
            if (hpRatio > (FP)0.7f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4 && !_mActorModel3D.chgLayerList[1].activeSelf)
                {
                    _mActorModel3D.chgLayerList[1].SetActive(true);
                    _mActorModel3D.chgLayerList[2].SetActive(false);
                    _mActorModel3D.chgLayerList[3].SetActive(false);
                }
            }
            else if (hpRatio <= (FP)0.7f && hpRatio > (FP)0.3f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4 && !_mActorModel3D.chgLayerList[2].activeSelf)
                {
                    _mActorModel3D.chgLayerList[1].SetActive(false);
                    _mActorModel3D.chgLayerList[2].SetActive(true);
                    _mActorModel3D.chgLayerList[3].SetActive(false);
                }
            }
            else if (hpRatio <= (FP)0.3f)
            {
                if (_mActorModel3D.chgLayerList.Count >= 4 && !_mActorModel3D.chgLayerList[3].activeSelf)
                {
                    _mActorModel3D.chgLayerList[1].SetActive(false);
                    _mActorModel3D.chgLayerList[2].SetActive(false);
                    _mActorModel3D.chgLayerList[3].SetActive(true);
                }
            }
        }
        #endregion
        #region task
        /// <summary>
        /// 飘血提示task
        /// </summary>
        class HitTipTask : GarvaFen._IALBaseMonoTask, GarvaFen._IALCoroutineDealer
        {
            /// <summary>
            /// Back reference used to reach the queue, the actor object and the same task instance
            /// for rescheduling.
            /// </summary>
            private ActorViewObj _m_Obj;
            public HitTipTask(ActorViewObj _obj)
            {
                _m_Obj = _obj;
            }
            /// <summary>
            /// Shows one queued tip 3 units above the actor object's position and refreshes the
            /// blood window. If more remain, it starts its own coroutine, which waits and schedules
            /// the next run. A burst of tips is thus spread out, one per 0.3 seconds plus a frame.
            /// </summary>
            public void deal()
            {
                if (_m_Obj != null && _m_Obj._m_QueueHurtTip.Count > 0)
                {
                    var font = _m_Obj._m_QueueHurtTip.Dequeue();
                    //根据类型显示
                    SLGGame.SLGBasicUIWnd<SLGGame.WCGGGUIWndBlood, SLGGame.WCGGGUIMonoBlood>.instance.showSpecialHurtInfo(font.HurtTipType, _m_Obj.ActorGo.transform.position + new Vector3(0, 3, 0), font.Details);
                    SLGGame.SLGBasicUIWnd<SLGGame.WCGGGUIWndBlood, SLGGame.WCGGGUIMonoBlood>.instance.refreshWnd();
                    //如果drop里面还存在则继续获取 取值频率0.3s
                    if (_m_Obj._m_QueueHurtTip.Count > 0)
                    {
                        GarvaFen.ALCoroutineDealerMgr.instance.addCoroutine(_m_Obj._m_HitTipTask);
                    }
                }
            }

            /// <summary>
            /// Runs only when deal found tips left over. After 0.3 seconds it hands control back to
            /// deal on the next frame.
            /// </summary>
            public IEnumerator dealCoroutine()
            {
                yield return SLGGame.Yielders.GetWaitForSeconds(0.3f);
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(_m_Obj._m_HitTipTask);
            }
        }

        /// <summary>
        /// 死亡淡化后延迟销毁
        /// </summary>
        class DelayTask : GarvaFen._IALBaseMonoTask
        {
            private ActorViewObj _m_Obj;
            /// <summary>
            /// Fade duration in seconds, counted down by frame time and never reset, so each
            /// DelayTask runs its fade only once.
            /// </summary>
            private float _m_Time = 0.6f;
            public DelayTask(ActorViewObj _obj)
            {
                _m_Obj = _obj;
            }
            /// <summary>
            /// While time remains, it melts one step and reschedules itself for the next frame.
            /// Once time runs out, it destroys the holder if it still exists.
            /// </summary>
            public void deal()
            {
                if (_m_Time > 0)
                {
                    _m_Obj.ActorDeathMelt();
                    GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(_m_Obj._m_DelayTask);
                    _m_Time -= Time.deltaTime;
                }
                else
                {
                    if (_m_Obj._m_modelGo != null)
                    {
                        _m_Obj._m_actorGo = null;
                        GameObject.Destroy(_m_Obj.ModelGo);
                        _m_Obj._m_modelGo = null;
                    }

                }
            }
        }

        /// <summary>
        /// Coroutine started on DEATH. With death skill id 0, the view is destroyed at once.
        /// Otherwise it waits the death skill's ActionTime in milliseconds (1500 gives 1.5 seconds)
        /// before asking the view service to destroy this view.
        /// </summary>
        public IEnumerator dealCoroutine()
        {
            
            if (_m_DeathID == 0)
            {
                _m_Contexts.meta.service.I.gameViewService.DestroyActorView(_m_actorInstanceId);
                yield break;
            }
            
            SLGGame.RefData.SkillLevel _dealth = SLGGame.RefData.SkillLevelTable.SkillLevelsByKey(_m_DeathID);
            yield return SLGGame.Yielders.GetWaitForSeconds((float)_dealth.ActionTime * 0.001f);

            if (_m_Contexts.meta.service != null)
            {
                _m_Contexts.meta.service.I.gameViewService.DestroyActorView(_m_actorInstanceId);
            }
        }
        #endregion
    }
}
