/*
 * Builds one battle on a shared Contexts object and drives it tick by tick. The Create methods
 * pick a seed and a Services instance, build the list of actors to spawn from reference tables and
 * the player's team, hero and buff models, and replace the single battle entity through AddBattle.
 * Init then builds the system groups, with either a recorder or a replay group, and registers the
 * controller as the battle's state listener. Update runs BattleUpdate once per call, or repeatedly
 * until the state is Over in quick-run mode. DestroyBattle tears everything down once, deactivates
 * and drops the groups, and resets the contexts.
 */
using System;
using System.Collections.Generic;
using XLua;
using SLGGame.RefData;
using SLGGame;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// Acts as the battle's state listener: Init registers it on the battle entity, TearDown
    /// removes it, and OnBattleState syncs the view when a battle without a view ends.
    /// </summary>
    [Hotfix]
    public class BattleController : IBattleStateListener
    {
        /// <summary>
        /// Holds the seed from the most recent Create call; a replay takes it from the record head
        /// instead. It keeps its value until a Create method overwrites it.
        /// </summary>
        private int _m_randSeed = 42;      
        /// <summary>
        /// Gates whether view systems run their Execute and Cleanup. It is written by Init and by
        /// the MHasView setter; destroy-view systems ignore it.
        /// </summary>
        private bool _m_hasView = false;
        public int RandSeed { get { return _m_randSeed; } }

        /// <summary>
        /// Update sets this on every call to the opposite of its quick-run flag, so a frame can
        /// switch between headless and rendered stepping.
        /// </summary>
        public bool MHasView
        {
            get
            {
                return _m_hasView;
            }

            set
            {
                _m_hasView = value;

                // Only turning the view off touches the contexts: it marks logic time as
                // simulation and clears the battle's HasView. Setting it back to true only stores
                // the flag and leaves both components as they are.
                if(!_m_hasView)
                {
                    if(_m_Contexts.logic.hasTime)
                        _m_Contexts.logic.time.simulation = true;

                    //进行一次逻辑的同步
                    if(_m_Contexts.logic.hasBattle)
                        _m_Contexts.logic.battle.HasView = false;
                }
            }
        }

        /// <summary>
        /// Replaced only by CreateBattleReplay. Every replacement must also be stored in
        /// Contexts.sharedInstance so both references point at the same object.
        /// </summary>
        private Contexts _m_Contexts = null;
        public Contexts Contexts { get { return _m_Contexts; }}

        /// <summary>
        /// Stops TearDown from running twice. Init clears it, and it is set only after a battle
        /// entity has actually been torn down.
        /// </summary>
        private bool _hasTeardown;
        private Services _servicesSystems;

        /// <summary>
        /// All groups are null before the first Init and again after DestroyBattle, so every use
        /// below null-checks them. After Init, exactly one of the recorder and replay groups is
        /// non-null.
        /// </summary>
        InitSystems _m_initSystems;
        LogicSystems _logicSystems;
        ViewSystems _viewSystems;
        DestroyViewSystems _destroyViewSystems;
        ReplaySytems _replaySystems;       
        TimeSystem  _timeSystem;
        RecorderSystems _recorderSystems;

        public Services Services { get { return _servicesSystems; } }        

        /// <summary>
        /// Builds the controller's own Contexts and publishes it as the shared instance before
        /// anything else can read that static.
        /// </summary>
        public BattleController()
        {
            _m_Contexts = new Contexts();
            //切记提前设置
            Contexts.sharedInstance = _m_Contexts;
        }

        /// <summary>
        /// Adds the defenders for a level. Each entry in the level's monster team list becomes
        /// battleground i+1. Monster j of that team stands at EnemyBattlePos[i][j], and the team's
        /// ordnance takes team index MonsterIdLength, one past the last monster slot. A wall and a
        /// set of towers follow if the level has them.
        /// </summary>
        private void AddDefenceActors(ref List<ActorCreateInfo> actorList, LevelDoc _levelDoc)
        {
            //怪物
            for (int i = 0; i < _levelDoc.MonsterIdsListLength; i++)
            {
                MonsterTeam monsterTeam = MonsterTeamTable.MonsterTeamsByKey(_levelDoc.MonsterIdsList(i));
                for (int j = 0; j < monsterTeam.MonsterIdLength; j++)
                {
                    int monsterID = monsterTeam.MonsterId(j);
                    // A zero id leaves a gap, but j still advances, so the following monsters keep
                    // their own positions and team indexes.
                    if (monsterID == 0) continue;
                    Monster monster = MonsterTable.MonstersByKey(monsterTeam.MonsterId(j));
                    SLGGame.RefData.Actor refActor = ActorTable.ActorsByKey(monster.ActorId);
                    //前端最大5个坐标点
                    TSVector2 _pos = DMBattleConstant.EnemyBattlePos[i][j];
                    ActorProperties _properties = GetCustomsHeroProperties(monsterTeam.MonsterId(j));
                    actorList.Add(GetActorCreateInfo(refActor.Id, _pos, Comp.Defender, monster.ArmyActorId, i + 1, j, _properties));
                }

                if (monsterTeam.Ordnance != 0)
                {
                    // The apparatus key combines type and level. For example, Ordnance 3 at
                    // OrdnanceLevel 5 gives key 305.
                    ArmyApparatus armyApparatus = ArmyApparatusTable.ArmyApparatussByKey(monsterTeam.Ordnance * 100 + monsterTeam.OrdnanceLevel);
                    TSVector2 _pos = DMBattleConstant.ApparatusPos[i + 1];
                    ActorProperties _properties = GetOrdnanceProperties(armyApparatus);
                    actorList.Add(GetActorCreateInfo(armyApparatus.ActorId, _pos, Comp.Defender, 0, i + 1, monsterTeam.MonsterIdLength, _properties));
                }

            }

            //城墙
            if (_levelDoc.WallId > 0)
            {
                ActorProperties _properties = new ActorProperties();
                _properties.Hp = 500;
                TSVector2  _pos = DMBattleConstant.DefendWallPos[0];
                // The wall gets a fixed 500 Hp, battleground 1, team index -1 and no army id. Only
                // its actor id comes from the level.
                actorList.Add(GetActorCreateInfo(_levelDoc.WallId, _pos, Comp.Defender, 0, 1, -1, _properties));
            }

            //箭塔
            if (_levelDoc.TowerId != 0)
            {
                // Walks the tower science list from last to first and keeps the actor id of the
                // first entry that is unlocked with a ScienceLv above 0, so the highest-indexed
                // qualifying entry wins. For example, with three entries of which indexes 1 and 2
                // qualify, index 2 is chosen. If none qualify, tower stays 0 and no towers are
                // added.
                int tower = 0;
                for (int i = GeneralTable.Instance.BartizanScienceIdListLength - 1; i >= 0; i--)
                {
                    ScienceDoc scienceItemModel = ScienceDocTable.ScienceDocsByKey(GeneralTable.Instance.BartizanScienceIdList(i));
                    SLGGame.ScienceItemModel scienceModel = Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(scienceItemModel.ScienceId);
                    // The unlock check comes before RefData is read, so locked entries never have
                    // their level inspected.
                    if (!scienceModel.IsUnLock()) continue;
                    ScienceDoc tempModel = scienceModel.RefData;
                    if (tempModel.ScienceLv > 0)
                    {
                        tower = GeneralTable.Instance.BartizanActorIdList(i);
                        break;
                    }
                }

                if (tower != 0)
                {
                    // One tower actor is added per DefendTowerPos entry. All of them share the
                    // same actor id and the fixed 100000 Hp.
                    for (int i = 0; i < DMBattleConstant.DefendTowerPos.Length; i++)
                    {
                        ActorProperties _properties = new ActorProperties();
                        _properties.Hp = 100000;
                        TSVector2 _pos = DMBattleConstant.DefendTowerPos[i];
                        actorList.Add(GetActorCreateInfo(tower, _pos, Comp.Defender, 0, 1, -1, _properties));
                    }
                }
            }
        }

        /// <summary>
        /// ActorCreateInfo is a value type that is filled field by field. Every field must be
        /// assigned before the return for this to compile, so any new field needs a line here. Each
        /// call draws a fresh sid from Services.BattleUtils, so Services must be set before any
        /// actor-building helper runs. The order of calls also fixes the order in which sids are
        /// handed out.
        /// </summary>
        private ActorCreateInfo GetActorCreateInfo(int _actorId, TSVector2 _pos, Comp _comp, int _armyId, int _battlegroundId, int _teamIndex, ActorProperties _propertie)
        {
            ActorCreateInfo actorInfo;
            actorInfo.ActorRefId = _actorId;         // 英雄 / 兵种ID
            actorInfo.BirthPos = _pos;   // 出生位置,仅客户端使用
            actorInfo.Comp = _comp;    // 阵营
            actorInfo.ArmyRefID = _armyId;  // ArmyType.armyType
            actorInfo.BattlegroundID = _battlegroundId; // 战场编号
            actorInfo.ActorSid = Services.BattleUtils.GetNewActorSid(); // 唯一标识符
            actorInfo.TeamIndex = _teamIndex; // 队伍站位
            actorInfo.OwnerID = 0;   // 所属英雄的ID，士兵专用。注：若为英雄，则此项填0         
            actorInfo.ActorPropertie = _propertie;    // 保存所有战斗实体属性值的容器
            return actorInfo;
        }

        /// <summary>
        /// Gives an apparatus a fixed 1000 Hp. From its attribute list it reads only Attack and
        /// AttackSpeed; other types are ignored. If a type appears more than once, the later entry
        /// overwrites the earlier one rather than adding to it. This is used for monster-team
        /// ordnance and for the player's apparatus alike.
        /// </summary>
        public ActorProperties GetOrdnanceProperties(ArmyApparatus _armyApparatus)
        {
            ActorProperties _properties = new ActorProperties();
            _properties.Hp = 1000;
            //攻击还有攻速
            for (int i = 0; i < _armyApparatus.AppAttributeLength; i++)
            {
                StructAppAttribute refAppAttribute = _armyApparatus.AppAttribute(i).Value;
                switch (refAppAttribute.AppAttributeType)
                {
                    case EnumAppAttribute.Attack:
                        _properties.HeroPhyAtk = refAppAttribute.AppAttributeValue;
                        break;
                    case EnumAppAttribute.AttackSpeed:
                        //设置攻速
                        _properties.AtkSpeed = refAppAttribute.AppAttributeValue;
                        break;
                }
            }
            return _properties;
        }

        /// <summary>
        /// Copies a monster row into battle properties. Troops fills both current and maximum
        /// troops, so configured monsters always start at full strength.
        /// </summary>
        private ActorProperties GetCustomsHeroProperties(int _monsterID)
        {
            ActorProperties _properties = new ActorProperties();
            Monster refMonster = MonsterTable.MonstersByKey(_monsterID);
            _properties.ActiveSkillID = refMonster.ActiveSkillId;
            _properties.MoveSpeed = refMonster.MoveSpeed;
            _properties.AtkSpeed = refMonster.AtkSpeed;
            _properties.Anger = refMonster.Anger;
            _properties.AtkRange = 0; //尚缺
            _properties.Strength = refMonster.Strength;
            _properties.Intellect = refMonster.Intellect;
            _properties.Physique = refMonster.Physique;
            _properties.Troops = refMonster.Troops;
            _properties.MaxTroops = refMonster.Troops;
            _properties.HeroPhyAtk = refMonster.HeroPhyAtk;
            _properties.HeroMagAtk = refMonster.HeroMagAtk;
            _properties.HeroPhyDef = refMonster.HeroPhyDef;
            _properties.HeroMagDef = refMonster.HeroMagDef;

            // Ratio columns are stored in ten-thousandths and scaled to fractions. For example, a
            // CritValue of 1500 becomes 0.15.
            _properties.DodgeValue = refMonster.DodgeValue * 0.0001f;
            _properties.CritValue = refMonster.CritValue * 0.0001f;
            _properties.PercisionValue = refMonster.PercisionValue * 0.0001f;
            _properties.CritResistValue = refMonster.CritResistValue * 0.0001f;
            _properties.CritDamagePer = refMonster.CritDamagePer * 0.0001f;
            _properties.PhysDmgBounus = refMonster.PhysDmgBounus * 0.0001f;
            _properties.PhysDmgReduction = refMonster.PhysDmgReduction * 0.0001f;
            _properties.MagicDmgBounus = refMonster.MagicDmgBounus * 0.0001f;
            _properties.MagicDmgReduction = refMonster.MagicDmgReduction * 0.0001f;
            _properties.NormalAtkDmgBounus = refMonster.NormalAtkDmgBounus * 0.0001f;
            _properties.NormalAtkDmgReduction = refMonster.NormalAtkDmgReduction * 0.0001f;
            _properties.SkillDmgBounus = refMonster.SkillDmgBounus * 0.0001f;
            _properties.SkillDmgReduction = refMonster.SkillDmgReduction * 0.0001f;
            _properties.FinalDmgBounus = refMonster.FinalDmgBounus * 0.0001f;
            _properties.FinalDmgReduction = refMonster.FinalDmgReduction * 0.0001f;

            _properties.SoldierMagAtk = refMonster.SoldierMagAtk;
            _properties.SoldierMagDef = refMonster.SoldierMagDef;
            _properties.SoldierPhyAtk = refMonster.SoldierPhyAtk;
            _properties.SoldierPhyDef = refMonster.SoldierPhyDef;
            _properties.SoldierHp = refMonster.SoldierHp;
            // Hp must be derived after SoldierHp is set. For example, 200 troops with a SoldierHp
            // of 50 give 10000 Hp.
            _properties.Hp = _properties.Troops * _properties.SoldierHp;
            return _properties;
        }

        /// <summary>
        /// Adds one army-level property into a bonus dictionary keyed by the attribute's int value,
        /// summing with any existing entry. Values of zero or below are dropped, so they never
        /// create a key.
        /// </summary>
        private void GetSoliderProperties(ref Dictionary<int, float> _dic, int _armyID, EnumAttribute _attributeType)
        {
            float value = HeroModule.BizHero.GetArmyProperties(_armyID, _attributeType);
            if (value <= 0)
                return;

            if (_dic.ContainsKey((int)_attributeType))
                _dic[(int)_attributeType] += value;
            else
                _dic.Add((int)_attributeType, value);
        }


        /// <summary>
        /// Builds a hero's base properties from its current fight attributes. SoldierHp and the
        /// other soldier stats come from the army-level additions for _armyID. Hp is not set here:
        /// AddAttackActors computes it after all bonuses have been applied.
        /// </summary>
        private ActorProperties GetHeroProperties(int _heroID, int _armyID, int _troops, ActorLvl _heroData)
        {

            ActorProperties _properties = new ActorProperties();
            var attributeInfo = HeroModule.BizHero.GetHeroFightAttribute(_heroID);
            int starLvl = HeroModule.BizHero.GetStarLvl(_heroID);
            ActorLvl _actorLev = ActorLvlTable.ActorLvlsByKey(_armyID);

            // The active skill is picked from the hero's level data by the hero's current star
            // level.
            _properties.ActiveSkillID = _heroData.ActiveSkillId(starLvl);
            _properties.MoveSpeed = attributeInfo[EnumAttribute.speed];
            _properties.AtkSpeed = attributeInfo[EnumAttribute.atkSpeed];
            _properties.Anger = (int)attributeInfo[EnumAttribute.anger];
            _properties.AtkRange = 0; //尚缺
            _properties.Strength = attributeInfo[EnumAttribute.force];
            _properties.Intellect = attributeInfo[EnumAttribute.wit];
            _properties.Physique = attributeInfo[EnumAttribute.physique];
            // The maximum comes from the soldier attribute, while the current troop count is
            // whatever the team assigned. This lets a hero enter battle below full strength.
            _properties.MaxTroops = (int)attributeInfo[EnumAttribute.soldier];
            _properties.Troops = _troops;
            _properties.HeroPhyAtk = attributeInfo[EnumAttribute.phyAtk];
            _properties.HeroMagAtk = attributeInfo[EnumAttribute.magAtk];
            _properties.HeroPhyDef = attributeInfo[EnumAttribute.phyDef];
            _properties.HeroMagDef = attributeInfo[EnumAttribute.magDef];

            _properties.DodgeValue = attributeInfo[EnumAttribute.dodge] * 0.0001f;
            _properties.CritValue = attributeInfo[EnumAttribute.crit] * 0.0001f;          
            _properties.PercisionValue = attributeInfo[EnumAttribute.accuracy] * 0.0001f;
            _properties.CritResistValue = attributeInfo[EnumAttribute.decrit] * 0.0001f;            
            _properties.CritDamagePer = attributeInfo[EnumAttribute.critHurtUp] * 0.0001f;
            _properties.PhysDmgBounus = attributeInfo[EnumAttribute.physDamageUp] * 0.0001f;
            _properties.PhysDmgReduction = attributeInfo[EnumAttribute.physDamageDown] * 0.0001f;
            _properties.MagicDmgBounus = attributeInfo[EnumAttribute.magDamageUp] * 0.0001f;
            _properties.MagicDmgReduction = attributeInfo[EnumAttribute.magDamageDown] * 0.0001f;
            _properties.NormalAtkDmgBounus = attributeInfo[EnumAttribute.normalAtkDamageUp] * 0.0001f;
            _properties.NormalAtkDmgReduction = attributeInfo[EnumAttribute.normalAtkDamageDown] * 0.0001f;
            _properties.SkillDmgBounus = attributeInfo[EnumAttribute.skillDamageUp] * 0.0001f;
            _properties.SkillDmgReduction = attributeInfo[EnumAttribute.skillDamageDown] * 0.0001f;
            _properties.FinalDmgBounus = attributeInfo[EnumAttribute.finalDamageUp] * 0.0001f;
            _properties.FinalDmgReduction = attributeInfo[EnumAttribute.finalDamageDown] * 0.0001f;

            _properties.SoldierMagAtk = HeroModule.BizHero.GetArmyLevelAdditionProperties(_armyID, EnumAttribute.soldierMagAtk);
            _properties.SoldierPhyAtk = HeroModule.BizHero.GetArmyLevelAdditionProperties(_armyID, EnumAttribute.soldierPhyAtk);

            _properties.SoldierMagDef = HeroModule.BizHero.GetArmyLevelAdditionProperties(_armyID, EnumAttribute.soldierMagDef);
            _properties.SoldierPhyDef = HeroModule.BizHero.GetArmyLevelAdditionProperties(_armyID, EnumAttribute.soldierPhyDef);
            _properties.SoldierHp = HeroModule.BizHero.GetArmyLevelAdditionProperties(_armyID, EnumAttribute.soldierHp);                  
           
            return _properties;
        }

        /// <summary>
        /// Adds the player's heroes and ordnance. Halo and treasure-map buff ratios are summed once
        /// for the whole team. The building passive effects and the army bonuses depend on each
        /// hero, so they are rebuilt in soldierDic for every hero. All of them end up as
        /// multipliers on the hero's properties.
        /// </summary>
        private void AddAttackActors(ref List<ActorCreateInfo> actorList, int _teamID, List<int> _playerBuff)
        {
            BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);

            Dictionary<int, float> soldierDic = new Dictionary<int, float>();//兵种相关属性
            Dictionary<int, float> buffAttrDic = new Dictionary<int, float>();//伙伴被动相关属性
            Dictionary<int, float> haloAttrDic = new Dictionary<int, float>();//光环相关属性 
            //光环配置属性
            for (int i = 0; i < battleTeamInfo.TeamHaloList.Count; i++)
            {
                HaloDoc haloDoc = HaloDocTable.HaloDocsByKey(battleTeamInfo.TeamHaloList[i]);
                for (int j = 0; j < haloDoc.HaloAttributeLength; j++)
                {
                    int type = (int)haloDoc.HaloAttribute(j).Value.Type;
                    if (haloAttrDic.ContainsKey(type))
                        haloAttrDic[type] += haloDoc.HaloAttribute(j).Value.Value * 0.0001f;
                    else
                        haloAttrDic.Add(type, haloDoc.HaloAttribute(j).Value.Value * 0.0001f);
                }
            }


            //建城配置
            Dictionary<int, int> cityConfigDic = HeroModule.BizHero.GetPassiveEffectDic(_teamID);

            //藏宝图BUFF
            for (int i = 0; i < _playerBuff.Count; i++)
            {
                BuffEffect refBuffEffect = BuffEffectTable.BuffEffectsByKey(_playerBuff[i]);
                PlayerBuff refPlayerBuff = PlayerBuffTable.PlayerBuffsByKey(refBuffEffect.PlayerBuff(0));
                EnumAttribute refAttType = TransitionUtil.PassiveEffectConvertAttribute(refPlayerBuff.BuffType);
                int type = (int)refAttType;
                if (buffAttrDic.ContainsKey(type))
                    buffAttrDic[type] += refPlayerBuff.BuffValue * 0.0001f;
                else
                    buffAttrDic.Add(type, refPlayerBuff.BuffValue * 0.0001f);
            }


            // The slot index i sets both the battle position and the team index. Empty slots with
            // hero id 0 are skipped without shifting later heroes.
            for (int i = 0; i < battleTeamInfo.HeroList.Count; i++)
            {
                int _heroID = battleTeamInfo.HeroList[i].HeroID;
                if (_heroID == 0)
                    continue;
                // Cleared for each hero because passive effects are filtered by that hero's army
                // kind and the army bonuses depend on its army type.
                soldierDic.Clear();         
                var refActor = ActorTable.ActorsByKey(_heroID);
                var actorLvlData = ActorLvlTable.ActorLvlsByKey(_heroID);
                TSVector2 _pos = DMBattleConstant.MyTeamToBattlePos[i];
                int _armyType = battleTeamInfo.HeroList[i].ArmyType;
                ActorProperties _properties = GetHeroProperties(_heroID, _armyType, battleTeamInfo.HeroList[i].ArmyQuanity, actorLvlData);
                //英雄等级加成属性
                int _heroLvl = HeroModule.BizHero.GetHeroLvl(_heroID);
                foreach (var item in haloAttrDic)
                {
                    // The halo bonus scales the hero's level-based value for the attribute, not
                    // its current total. For example, a level value of 1000 with a summed ratio of
                    // 0.08 adds 80.
                    float _level = HeroModule.BizHero.GetHeroLevelProperties((EnumAttribute)(item.Key), actorLvlData, _heroLvl) * item.Value;
                    _properties.AddPropertiesVale((EnumAttribute)(item.Key), _level);
                }

                //建城配置
                foreach (var item in cityConfigDic)
                {
                    // Skips passive effects that do not apply to this hero's army kind.
                    if (!TransitionUtil.PassiveEffectImpact(item.Key, refActor.ArmyKindtype))
                        continue;
                    var attType = TransitionUtil.PassiveEffectConvertAttribute((EnumPassiveEffectType)item.Key);
                    int type = (int)attType;
                    if (soldierDic.ContainsKey(type))
                        soldierDic[type] += item.Value * 0.0001f;
                    else
                        soldierDic.Add(type, item.Value * 0.0001f);
                }
           
                //兵种加成
                GetSoliderProperties(ref soldierDic, _armyType, EnumAttribute.soldierPhyAtk);
                GetSoliderProperties(ref soldierDic, _armyType, EnumAttribute.soldierPhyDef);
                GetSoliderProperties(ref soldierDic, _armyType, EnumAttribute.soldierMagAtk);
                GetSoliderProperties(ref soldierDic, _armyType, EnumAttribute.soldierMagDef);
                GetSoliderProperties(ref soldierDic, _armyType, EnumAttribute.soldierHp);              

                //藏宝图BUFF
                foreach (var item in buffAttrDic)
                {
                    if (soldierDic.ContainsKey(item.Key))
                        soldierDic[item.Key] += item.Value;
                    else
                        soldierDic.Add(item.Key, item.Value);
                }

                // Each entry adds the current property times its value. Because the halo bonus was
                // already added, the two compound. For example, a PhyAtk of 100 after halos with a
                // total of 0.2 becomes 120. FP keeps this arithmetic in TrueSync fixed point.
                foreach (var item in soldierDic)
                {
                    FP _level = _properties.GetPropertiesVale((EnumAttribute)(item.Key)) * (FP)item.Value;
                    _properties.AddPropertiesVale((EnumAttribute)(item.Key), _level);
                }
                // Hp is computed from the boosted SoldierHp. For example, 300 troops times a
                // boosted SoldierHp of 60 gives 18000.
                _properties.Hp = _properties.Troops * _properties.SoldierHp;
                // Attacking heroes all use battleground 0.
                actorList.Add(GetActorCreateInfo(refActor.Id, _pos, Comp.Attacker, _armyType, 0, i, _properties));
            }

            //弩车
            if (battleTeamInfo.OrdnanceID != 0)
            {
                // The player's ordnance always stands at ApparatusPos[0] with battleground 0 and
                // team index 0.
                ApparatusItemModel apparatusItemModel = Singleton<ApparatusModel>.instance.GetApparatusByType(battleTeamInfo.OrdnanceID);
                TSVector2 _pos = DMBattleConstant.ApparatusPos[0];
                ActorProperties _playerProperties = GetOrdnanceProperties(apparatusItemModel.RefData);
                actorList.Add(GetActorCreateInfo(apparatusItemModel.RefData.ActorId, _pos, Comp.Attacker, 0, 0, 0, _playerProperties));
            }
        }

        /// <summary>
        /// 战斗开始
        /// </summary>
        /// <param name="_hasView"></param>
        public void CreateBattle(int _levelId, bool _hasView, int _randSeed, int _maxBattleNum, Services _services, List<ActorCreateInfo> _initList,
            PlayrerBattleInfo __attackInfo, PlayrerBattleInfo __defenceInfo, EnumBattleType _battleType)
        {
            // Unlike the other Create methods, this one uses the caller's Services and prebuilt
            // actor list as they are. The battle count is raised to at least 1, so a _maxBattleNum
            // of 0 becomes 1.
            _m_randSeed = _randSeed;
            _servicesSystems = _services;

            _m_Contexts.meta.isReplay = false;
            //重新直接创建实体
            if (_m_Contexts.logic.hasBattle)
                _m_Contexts.logic.RemoveBattle();
            LogicEntity _logic = _m_Contexts.logic.CreateEntity();
            //战场信息（战斗实体为全局唯一）
            _logic.AddBattle(0, 0, _hasView, _levelId, 0, SlgMathf.Max(_maxBattleNum, 1), (sbyte)_battleType, _initList, __attackInfo, __defenceInfo);

            Init(_hasView);
        }


        //普通挑战战斗
        public void CreateLevelBattle(int _levelId, int _teamID, bool _hasView, int _randSeed)
        {
            // Services is built before any actor is added because GetActorCreateInfo draws sids
            // from it. Defenders are added first, so in level battles they get the earlier sids.
            _m_randSeed = _randSeed;
            _servicesSystems = new Services(_m_Contexts, _m_randSeed);

            _m_Contexts.meta.isReplay = false;
            //重新直接创建实体
            if (_m_Contexts.logic.hasBattle)
                _m_Contexts.logic.RemoveBattle();
            LogicEntity _logic = _m_Contexts.logic.CreateEntity();
            //战场信息（战斗实体为全局唯一）

            List<ActorCreateInfo> actorList = new List<ActorCreateInfo>();
            LevelDoc _doc = LevelDocTable.LevelDocsByKey(_levelId);
            AddDefenceActors(ref actorList, _doc);
            // The last monster team in the level supplies the defender's war skills. For example,
            // with three teams listed, index 2 is used.
            MonsterTeam _enemyTeamDoc = MonsterTeamTable.MonsterTeamsByKey(_doc.MonsterIdsList(_doc.MonsterIdsListLength - 1));

            PlayrerBattleInfo _defenceInfo = new PlayrerBattleInfo();
            _defenceInfo.PlayerComp = Comp.Defender;            
            _defenceInfo.PlayerName = SLGGame.SLGLanguageSqlite.instance.GetLanguage(_doc.Name);
            _defenceInfo.SkillOne = _enemyTeamDoc.FirstSkillType;
            _defenceInfo.SkillOneLvl = _enemyTeamDoc.FirstSkillLevel;
            _defenceInfo.SkillTwo = _enemyTeamDoc.SecondSkillType;
            _defenceInfo.SkillTwoLvl = _enemyTeamDoc.SecondSkillLevel;

            BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamID);

            PlayrerBattleInfo _attackInfo = new PlayrerBattleInfo();
            _attackInfo.PlayerComp = Comp.Attacker;
            _attackInfo.PlayerName = Singleton<CharacterMgr>.instance.PlayerName;
            _attackInfo.SkillOne = battleTeamInfo.WarSkillArrange1;
            _attackInfo.SkillTwo = battleTeamInfo.WarSkillArrange2;
            // A skill level is looked up only for a filled skill slot; an empty slot keeps the
            // default level.
            if (_attackInfo.SkillOne != 0)
            {
                var skillOneModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(battleTeamInfo.WarSkillArrange1);
                _attackInfo.SkillOneLvl = skillOneModel.RefData.SkillLv;
            }

            if (_attackInfo.SkillTwo != 0)
            {
                var skillTwoModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(battleTeamInfo.WarSkillArrange2);
                _attackInfo.SkillTwoLvl = skillTwoModel.RefData.SkillLv;
            }

                

            _attackInfo.HaloList = battleTeamInfo.TeamHaloList;

            //获取藏宝图Buff
            for (int i = 0; i < GeneralTable.Instance.PlayerBuffIdListLength; i++)
            {
                BuffEffect buffEffect = BuffEffectTable.BuffEffectsByKey(GeneralTable.Instance.PlayerBuffIdList(i));
                PlayerBuff curPlayerBuff = PlayerBuffTable.PlayerBuffsByKey(buffEffect.PlayerBuff(0));
                int curTime = Singleton<CharacterMgr>.instance.GetBuffTime((int)curPlayerBuff.BuffType);
                if (curTime > 0)
                    _attackInfo.PlayerItemID.Add(GeneralTable.Instance.PlayerBuffIdList(i));
            }

            AddAttackActors(ref actorList, _teamID, _attackInfo.PlayerItemID);
            
            //只需要构造一个actor的创建数据列表进去       
            _logic.AddBattle(0, 0, _hasView, _levelId, _teamID, _doc.MonsterIdsListLength, 1, actorList, _attackInfo, _defenceInfo);

            Init(_hasView);
        }

        /// <summary>
        /// 创建战斗录像
        /// </summary>
        /// <param name="_record"></param>
        public void CreateBattleReplay(BattleRecord _record)
        {
            // A null record returns at once and leaves any current battle untouched.
            if (_record == null)
                return;
            // A replay starts from a completely new Contexts rather than reusing the current one
            // as the other Create methods do.
            DestroyBattle();

            _m_Contexts = new Contexts();
            //切记提前设置
            Contexts.sharedInstance = _m_Contexts;

            // The recorded seed is reused so the replayed random sequence matches the recording.
            _m_randSeed = (int)_record.Head.RandomSeed;
            _servicesSystems = new Services(_m_Contexts, _m_randSeed);
            _m_Contexts.meta.isReplay = true;
            //拷贝操作指令
            _m_Contexts.meta.ReplaceReplayData(_record);

           
            LogicEntity _logic = _m_Contexts.logic.CreateEntity();

            //战场信息（战斗实体为全局唯一）
            List<ActorCreateInfo> actorList = new List<ActorCreateInfo>();
            // Recorded actors keep their stored sids. The discarded GetNewActorSid call is made
            // once per actor, so the sid generator has been called as many times as when those
            // actors were first built.
            if (_record.InitActors != null)  //初始信息有几个英雄就要创建几个，不然会敌方的子弹攻击不到。
            {
                for(int i = 0; i < _record.InitActors.Count; i++)
                {
                    this.Services.BattleUtils.GetNewActorSid();
                    actorList.Add(_record.InitActors[i]);
                }
                
            }
            //这个是录像文件
            _logic.AddBattle(0, 0, true, _record.Head.LevelId, 0, SlgMathf.Max(_record.Head.MaxBattleCount, 1), _record.Head.BattleType, actorList, _record.MyBattleInfo, _record.EnemyBattleInfo);
            //这个是录像
            Init(true);
       }

        /// <summary>
        /// 霸业地图突破关卡
        /// </summary>
        public void CreateSeigniorBattle(int _myTeamID, CityMap _cityMap, bool _hasView, int _randSeed)
        {
            // The defenders here are the monster team keyed by the city map's RankId. The city map
            // id goes into AddBattle while the level id is 0, and the battle count is fixed at 1.
            _m_randSeed = _randSeed;
            _servicesSystems = new Services(_m_Contexts, _m_randSeed);

            _m_Contexts.meta.isReplay = false;
            //重新直接创建实体
            if (_m_Contexts.logic.hasBattle)
                _m_Contexts.logic.RemoveBattle();
            LogicEntity _logic = _m_Contexts.logic.CreateEntity();
            //战场信息（战斗实体为全局唯一）
            List<ActorCreateInfo> actorList = new List<ActorCreateInfo>();

            BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_myTeamID);

            PlayrerBattleInfo _attackInfo = new PlayrerBattleInfo();
            _attackInfo.PlayerComp = Comp.Attacker;
            _attackInfo.PlayerName = Singleton<CharacterMgr>.instance.PlayerName;
            _attackInfo.SkillOne = battleTeamInfo.WarSkillArrange1;
            _attackInfo.SkillTwo = battleTeamInfo.WarSkillArrange2;
            if (_attackInfo.SkillOne != 0)
            {
                var skillOneModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(battleTeamInfo.WarSkillArrange1);
                _attackInfo.SkillOneLvl = skillOneModel.RefData.SkillLv;
            }

            if (_attackInfo.SkillTwo != 0)
            {
                var skillTwoModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(battleTeamInfo.WarSkillArrange2);
                _attackInfo.SkillTwoLvl = skillTwoModel.RefData.SkillLv;
            }



            _attackInfo.HaloList = battleTeamInfo.TeamHaloList;

            //获取藏宝图Buff
            for (int i = 0; i < GeneralTable.Instance.PlayerBuffIdListLength; i++)
            {
                int playerBuffID = GeneralTable.Instance.PlayerBuffIdList(i);
                BuffEffect buffEffect = BuffEffectTable.BuffEffectsByKey(playerBuffID);
                PlayerBuff curPlayerBuff = PlayerBuffTable.PlayerBuffsByKey(buffEffect.PlayerBuff(0));
                int curTime = Singleton<CharacterMgr>.instance.GetBuffTime((int)curPlayerBuff.BuffType);
                if (curTime > 0)
                    _attackInfo.PlayerItemID.Add(playerBuffID);
            }

            // Attackers are added before defenders here, so the attackers get the earlier sids,
            // the reverse of a level battle.
            AddAttackActors(ref actorList, _myTeamID, _attackInfo.PlayerItemID);
            AddGuildActors(ref actorList, _cityMap.RankId, Comp.Defender);

            MonsterTeam _monsterTeam = MonsterTeamTable.MonsterTeamsByKey(_cityMap.RankId);
            PlayrerBattleInfo _defenceInfo = new PlayrerBattleInfo();
            _defenceInfo.PlayerComp = Comp.Defender;          
            _defenceInfo.PlayerName = SLGGame.SLGLanguageSqlite.instance.GetLanguage(_cityMap.Name);       
            _defenceInfo.SkillOne = _monsterTeam.FirstSkillType;   
            _defenceInfo.SkillTwo = _monsterTeam.SecondSkillType;
            _defenceInfo.SkillOneLvl = _monsterTeam.FirstSkillLevel;
            _defenceInfo.SkillTwoLvl = _monsterTeam.SecondSkillLevel;           

            _logic.AddBattle(0, _cityMap.Id, _hasView, 0, _myTeamID, 1, 1, actorList, _attackInfo, _defenceInfo);

            Init(_hasView);
        }

        public void CreateGuildBattle(int _myTeamID, int _enemyTeamID, bool _hasView, int _randSeed)
        {
            // Both sides are configured monster teams. _myTeamID is also used as a MonsterTeam
            // key, so it is not a player team here.
            _m_randSeed = _randSeed;
            _servicesSystems = new Services(_m_Contexts, _m_randSeed);

            _m_Contexts.meta.isReplay = false;

            if (_m_Contexts.logic.hasBattle)
                _m_Contexts.logic.RemoveBattle();
            LogicEntity _logic = _m_Contexts.logic.CreateEntity();
            //战场信息（战斗实体为全局唯一）
            List<ActorCreateInfo> actorList = new List<ActorCreateInfo>();
            AddGuildActors(ref actorList, _myTeamID, Comp.Attacker);
            MonsterTeam attaackTeam = MonsterTeamTable.MonsterTeamsByKey(_myTeamID);
            PlayrerBattleInfo _attackInfo = new PlayrerBattleInfo();
            _attackInfo.PlayerComp = Comp.Attacker;           
            _attackInfo.PlayerName = SLGGame.SLGLanguageSqlite.instance.GetLanguage("FirstBattleAttack");
            _attackInfo.SkillOne = attaackTeam.FirstSkillType;
            _attackInfo.SkillTwo = attaackTeam.SecondSkillType;
            _attackInfo.SkillOneLvl = attaackTeam.FirstSkillLevel;
            _attackInfo.SkillTwoLvl = attaackTeam.SecondSkillLevel;

            AddGuildActors(ref actorList, _enemyTeamID, Comp.Defender);

            PlayrerBattleInfo _defenceInfo = new PlayrerBattleInfo();
            _defenceInfo.PlayerComp = Comp.Defender;
           
            _defenceInfo.PlayerName = SLGGame.SLGLanguageSqlite.instance.GetLanguage("FirstBattleGuard");
            // The defender gets no war skills, and its skill levels are left at their defaults.
            _defenceInfo.SkillOne = 0;
            _defenceInfo.SkillTwo = 0;

            //战场信息（战斗实体为全局唯一）
            _logic.AddBattle(0, 0, _hasView, 0, 0, 1, 1, actorList, _attackInfo, _defenceInfo);

            Init(_hasView);
        }

        /// <summary>
        /// 添加联盟活动
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="_teamID"></param>
        /// <param name="_comp"></param>
        private void AddGuildActors(ref List<ActorCreateInfo> _list, int _teamID, Comp _comp)
        {
            // Attackers stand at MyTeamToBattlePos on battleground 0. Defenders stand at
            // EnemyBattlePos[0] on battleground 1. Positions are indexed by slot, so an empty slot
            // leaves a gap rather than shifting later monsters. The team's ordnance uses
            // ApparatusPos for the side's battleground and team index MonsterIdLength.
            MonsterTeam monsterTeam = MonsterTeamTable.MonsterTeamsByKey(_teamID);
            var _postions = (_comp == Comp.Attacker) ? DMBattleConstant.MyTeamToBattlePos : DMBattleConstant.EnemyBattlePos[0];
            int battQiond = _comp == Comp.Attacker ? 0 : 1;
            for (int i = 0; i < monsterTeam.MonsterIdLength; i++)
            {
                int monsterID = monsterTeam.MonsterId(i);
                if (monsterID == 0) continue;
                Monster monster = MonsterTable.MonstersByKey(monsterTeam.MonsterId(i));
                SLGGame.RefData.Actor refActor = ActorTable.ActorsByKey(monster.ActorId);
                //前端最大5个坐标点
                TSVector2 _pos = _postions[i];
                ActorProperties _properties = GetCustomsHeroProperties(monsterTeam.MonsterId(i));
                _list.Add(GetActorCreateInfo(refActor.Id, _pos, _comp, monster.ArmyActorId, battQiond, i, _properties));
            }

            if (monsterTeam.Ordnance != 0)
            {
                ArmyApparatus armyApparatus = ArmyApparatusTable.ArmyApparatussByKey(monsterTeam.Ordnance * 100 + monsterTeam.OrdnanceLevel);
                TSVector2 _pos = DMBattleConstant.ApparatusPos[battQiond];
                ActorProperties _properties = GetOrdnanceProperties(armyApparatus);
                _list.Add(GetActorCreateInfo(armyApparatus.ActorId, _pos, _comp, 0, battQiond, monsterTeam.MonsterIdLength, _properties));
            }
        }

        /// <summary>
        /// 战斗销毁
        /// </summary>
        public void DestroyBattle()
        {
            // NOTE: 这里可能存在多个地方调用销毁，需要保护
            TearDown();

            // TearDown has already run or been skipped at this point. Deactivation and nulling
            // happen even when TearDown returned early. _servicesSystems is kept until the next
            // Create call replaces it.
            if (_m_initSystems != null)
                _m_initSystems.DeactivateReactiveSystems();
            if (_logicSystems != null)
                _logicSystems.DeactivateReactiveSystems();
            if (_recorderSystems != null)
                _recorderSystems.DeactivateReactiveSystems();
            if (_viewSystems != null)
                _viewSystems.DeactivateReactiveSystems();
            if (_destroyViewSystems != null)
                _destroyViewSystems.DeactivateReactiveSystems();
            if (_replaySystems != null)
                _replaySystems.DeactivateReactiveSystems();

            _timeSystem = null;
            _m_initSystems = null;
            _logicSystems = null;
            _recorderSystems = null;
            _viewSystems = null;
            _destroyViewSystems = null;
            _replaySystems = null;
            // Reset clears the existing Contexts in place, so the shared instance still points at
            // the same object.
            _m_Contexts.Reset();
        }

        /// <summary>
        /// Must run after AddBattle, because it ends by registering this controller on the battle
        /// entity. Services is initialized first, then the groups are built and initialized in
        /// order: init, logic, view, destroy-view, then recorder or replay. The TimeSystem receives
        /// the negation of hasView.
        /// </summary>
        private void Init(bool hasView)
        {
            _servicesSystems.Initialize();

            _hasTeardown = false;
            _m_hasView = hasView;
            _timeSystem = new TimeSystem(_m_Contexts, !_m_hasView);
            _m_initSystems = new InitSystems(_m_Contexts);
            _m_initSystems.Initialize();
            _logicSystems = new LogicSystems(_m_Contexts);
            _logicSystems.Initialize();
            _viewSystems = new ViewSystems(_m_Contexts);
            _viewSystems.Initialize();
            _destroyViewSystems = new DestroyViewSystems(_m_Contexts);
            _destroyViewSystems.Initialize();

            // Recording and replaying are exclusive: the unused group is nulled so BattleUpdate
            // and TearDown skip it.
            if (!_m_Contexts.meta.isReplay)
            {
                //录像机只在非回放时使用
                _recorderSystems = new RecorderSystems(_m_Contexts);
                _recorderSystems.Initialize();
                _replaySystems = null;
            }
            else
            {
                //回放系统只在回放时使用
                _replaySystems = new ReplaySytems(_m_Contexts);
                _replaySystems.Initialize();
                _recorderSystems = null;
            }

            _m_Contexts.logic.battleEntity.AddBattleStateListener(this);            
        }

        public bool IsOver
        {
            get
            {
                // The same Over test that ends a quick-run loop in Update.
                return _m_Contexts.logic.battleState.BattleState == BattleState.Over;
            }
        }

        //返回当前时间流速
        public float TimeScale { get { return _m_Contexts.meta.service.I.timeService.timeScale.AsFloat(); } }

        /// <summary>
        /// Update加载外层循环，用于适应快速循环Update
        /// </summary>
        /// <param name="_quickRun">是否是快速运行模式</param>
        public void Update(bool _quickRun)
        {
            // Nothing runs until the reference data is loaded and a battle entity exists.
            if (!CLRefDataModule.Inited)
                return;

            if (!_m_Contexts.logic.hasBattle)
                return;

            //动态判断视图需求
            MHasView = !_quickRun;

            // In normal mode this runs one tick. In quick-run mode it keeps ticking and stops only
            // once the state reads Over after a tick.
            do
            {
                BattleUpdate();
                bool _battleOver = _m_Contexts.logic.battleState.BattleState == BattleState.Over;
                if (_battleOver)
                    _quickRun = false;
            } while (_quickRun);
        }

        /// <summary>
        /// 是否暂停战斗
        /// </summary>
        public bool IsPause
        {
            // Stored in the shared meta context; this controller never reads it itself.
            get { return _m_Contexts.meta.isPause; }
            set { _m_Contexts.meta.isPause = value; }
        }

        public bool IsSkip
        {
            get { return _m_Contexts.meta.isSkip; }
        }

        /// <summary>
        /// 跳过战斗
        /// </summary>
        public void SkipBattle()
        {
            // Only raises the flag in the meta context; nothing in this controller acts on it.
            _m_Contexts.meta.isSkip = true;
        }

        private void BattleUpdate()
        {
            if (!_m_Contexts.logic.hasBattleState)
                return;

            // The state is captured before time and logic run, so init systems execute on every
            // tick that begins at Loading or earlier. That includes the tick in which the state
            // moves past Loading. This relies on the enum ordering.
            BattleState _lastState = _m_Contexts.logic.battleState.BattleState;
            bool _battleOver = _m_Contexts.logic.battleState.BattleState == BattleState.Over;
            _timeSystem.Execute();

            // Replay commands are executed and cleaned up before logic runs. For this reason
            // BattleCleanUp does not clean the replay group again.
            if (_replaySystems != null)
            {
                //回放的时候有命令由逻辑驱动
                //回放
                _replaySystems.Execute();
                //这里会清除掉命令操作
                _replaySystems.Cleanup();
            }

            if (_m_initSystems != null)
            {
                //只在未开始战斗前执行
                if (_lastState <= BattleState.Loading)
                    _m_initSystems.Execute();
            }

            if (_logicSystems != null)
            {
                _logicSystems.Execute();
            }
            // View systems run only with a view. Destroy-view systems run either way.
            if (_viewSystems != null && _m_hasView)
                _viewSystems.Execute();
            if(_destroyViewSystems != null)
                _destroyViewSystems.Execute();
            if (_recorderSystems != null)
                _recorderSystems.Execute();

            BattleCleanUp(_battleOver);
        }

        /// <summary>
        /// Cleans up in the same order the groups ran in. Replay cleanup was already done in
        /// BattleUpdate.
        /// </summary>
        private void BattleCleanUp(bool battleOver)
        {
            if (_m_initSystems != null)
                _m_initSystems.Cleanup();
            if (_logicSystems != null)
                _logicSystems.Cleanup();
            if (_viewSystems != null && _m_hasView)
                _viewSystems.Cleanup();
            if (_destroyViewSystems != null)
                _destroyViewSystems.Cleanup();
            if (_recorderSystems != null)
                _recorderSystems.Cleanup();
        }

        /// <summary>
        /// 战斗画面刷新
        /// </summary>
        /// <param name="_quickRun">是否是快速运行模式</param>
        public void BattleViewUpdate(bool _quickRun)
        {
            // Refreshes only the view and destroy-view groups, without advancing time or logic. It
            // does nothing in quick-run mode.
            if (_quickRun)
                return;

            if (_viewSystems != null && _m_hasView)
                _viewSystems.Execute();
            if (_destroyViewSystems != null)
                _destroyViewSystems.Execute();
            if (_viewSystems != null && _m_hasView)
                _viewSystems.Cleanup();
            if (_destroyViewSystems != null)
                _destroyViewSystems.Cleanup();
        }

        /// <summary>
        /// 战斗结束及相关清理工作
        /// </summary>
        private void TearDown()
        {
            // When no battle entity exists, this returns without setting _hasTeardown, so a later
            // call can still tear down.
            if (_hasTeardown)
                return;

            if (!_m_Contexts.logic.hasBattle)
                return;

            // The listener is removed before Services and the groups are torn down.
            _m_Contexts.logic.battleEntity.RemoveBattleStateListener(this, true);

            _servicesSystems.TearDown();
            if (_m_initSystems != null)
                _m_initSystems.TearDown();
            if (_logicSystems != null)
                _logicSystems.TearDown();
            if (_viewSystems != null)
                _viewSystems.TearDown();
            if (_destroyViewSystems != null)
                _destroyViewSystems.TearDown();
            if (_recorderSystems != null)
                _recorderSystems.TearDown();
            if (_replaySystems != null)
                _replaySystems.TearDown();
            
            _hasTeardown = true;
        }

        public void OnBattleState(LogicEntity entity, BattleState BattleState, bool Victory)
        {
            try
            {
                // When a headless battle reaches Over, the view systems are synced once. Any
                // exception is logged and not rethrown.
                if (BattleState == SLGBattle.BattleState.Over && _viewSystems != null && !_m_hasView)
                    _viewSystems.Sync();
            }
            catch (Exception ex)
            {
                SLGBattle.Services.Debug.LogException(ex);
            }
        }
    }
}
