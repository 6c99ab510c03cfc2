/*
 * Keeps the Logic context's one-of-a-kind battle components, each on its own entity, with entity,
 * value and has accessors plus Set, Replace and Remove calls for each. Every accessor finds its
 * entity through the context's group for that component's matcher and GetSingleEntity, so the
 * entities themselves are the only state and no field caches them. Set creates a fresh entity and
 * throws if one already exists. Replace updates the existing entity or falls back to Set. Remove
 * destroys the whole entity, and the value accessors and Remove expect the entity to exist.
 * LoadActors has no fields and is toggled through a bool property.
 */
using System.Collections.Generic;
using Entitas;
using SLGBattle;
using TrueSync;

/// <summary>
/// Context for LogicEntity built from LogicComponentsLookup, so the component indices used by
/// LogicMatcher and the generated entity methods refer to this context's component slots.
/// </summary>
public sealed class LogicContext : Context<LogicEntity>
{
    /// <summary>
    /// Passes 0 as the first creation index and a factory that gives each new entity a SafeAERC
    /// reference counter; the name "Logic" and the lookup's names and types go into ContextInfo,
    /// which Entitas uses in its exception messages and debug views.
    /// </summary>
    public LogicContext()
        : base(
            LogicComponentsLookup.TotalComponents,
            0,
            new ContextInfo(
                "Logic",
                LogicComponentsLookup.componentNames,
                LogicComponentsLookup.componentTypes
            ),
            (entity) => new SafeAERC(entity)
        )
    {
    }

    /// <summary>
    /// Returns null when no entity carries ActorHierarchy; Entitas' GetSingleEntity throws if more
    /// than one does, which is why SetActorHierarchy refuses to add a second.
    /// </summary>
    public LogicEntity actorHierarchyEntity { get { return GetGroup(LogicMatcher.ActorHierarchy).GetSingleEntity(); } }
    /// <summary>
    /// Has no null check: reading it while no ActorHierarchy entity exists throws
    /// NullReferenceException, so test hasActorHierarchy first.
    /// </summary>
    public SLGBattle.ActorHierarchyComponent actorHierarchy { get { return actorHierarchyEntity.actorHierarchy; } }
    /// <summary>
    /// Repeats the group lookup on each read; the entity, value and has accessors all go through
    /// the same GetGroup call and hold nothing between reads.
    /// </summary>
    public bool hasActorHierarchy { get { return actorHierarchyEntity != null; } }

    /// <summary>
    /// Creates a new entity solely to carry ActorHierarchy and returns it, so the caller can add
    /// further components to that same entity.
    /// </summary>
    public LogicEntity SetActorHierarchy(uint newHeroInstanceId, int newLayer)
    {
        // Keeps the one-entity rule: a second Set throws EntitasException with a hint to use
        // ReplaceActorHierarchy instead, rather than letting a later GetSingleEntity fail on two
        // matches.
        if (hasActorHierarchy)
        {
            throw new EntitasException("Could not set ActorHierarchy!\n" + this + " already has an entity with SLGBattle.ActorHierarchyComponent!",
                "You should check if the context already has a actorHierarchyEntity before setting it or use context.ReplaceActorHierarchy().");
        }
        // The component is added right after creation; from that moment the ActorHierarchy group
        // contains the entity and hasActorHierarchy reads true.
        var entity = CreateEntity();
        entity.AddActorHierarchy(newHeroInstanceId, newLayer);
        return entity;
    }

    /// <summary>
    /// Works whether or not the entity exists. Example: a first ReplaceActorHierarchy(7, 2) finds
    /// null and creates the entity through Set; a later ReplaceActorHierarchy(7, 3) keeps that
    /// entity and only swaps its component values.
    /// </summary>
    public void ReplaceActorHierarchy(uint newHeroInstanceId, int newLayer)
    {
        var entity = actorHierarchyEntity;
        // Null means no ActorHierarchy entity yet, so the duplicate check inside SetActorHierarchy
        // cannot fire on this path.
        if (entity == null)
        {
            entity = SetActorHierarchy(newHeroInstanceId, newLayer);
        }
        else
        {
            // The existing entity is kept, so code holding a reference to it sees the new values
            // without looking it up again.
            entity.ReplaceActorHierarchy(newHeroInstanceId, newLayer);
        }
    }

    public void RemoveActorHierarchy()
    {
        // Destroys the whole entity, not just the component, so anything else added to the entity
        // returned by SetActorHierarchy goes with it; with no entity present this throws
        // NullReferenceException.
        actorHierarchyEntity.Destroy();
    }

    /// <summary>
    /// Same single-entity pattern as ActorHierarchy; this component pairs an open flag with a time
    /// stored as TrueSync's fixed-point FP.
    /// </summary>
    public LogicEntity attackerGSSwitchEntity { get { return GetGroup(LogicMatcher.AttackerGSSwitch).GetSingleEntity(); } }
    public SLGBattle.AttackerGSSwitchComponent attackerGSSwitch { get { return attackerGSSwitchEntity.attackerGSSwitch; } }
    public bool hasAttackerGSSwitch { get { return attackerGSSwitchEntity != null; } }

    /// <summary>
    /// Takes both fields at once; call only while hasAttackerGSSwitch is false, otherwise it
    /// throws.
    /// </summary>
    public LogicEntity SetAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime)
    {
        if (hasAttackerGSSwitch)
        {
            throw new EntitasException("Could not set AttackerGSSwitch!\n" + this + " already has an entity with SLGBattle.AttackerGSSwitchComponent!",
                "You should check if the context already has a attackerGSSwitchEntity before setting it or use context.ReplaceAttackerGSSwitch().");
        }
        var entity = CreateEntity();
        entity.AddAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        return entity;
    }

    /// <summary>
    /// Both fields are replaced together, so changing only the time means reading the current
    /// component first and passing its flag back unchanged.
    /// </summary>
    public void ReplaceAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime)
    {
        var entity = attackerGSSwitchEntity;
        if (entity == null)
        {
            entity = SetAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        }
        else
        {
            entity.ReplaceAttackerGSSwitch(newIsAttackerGSOpen, newAttackerOpenTime);
        }
    }

    public void RemoveAttackerGSSwitch()
    {
        // Precondition: an AttackerGSSwitch entity must exist, or Destroy is called on null.
        attackerGSSwitchEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for AutoFight; the value accessor below throws NullReferenceException
    /// when hasAutoFight is false.
    /// </summary>
    public LogicEntity autoFightEntity { get { return GetGroup(LogicMatcher.AutoFight).GetSingleEntity(); } }
    public SLGBattle.AutoFightComponent autoFight { get { return autoFightEntity.autoFight; } }
    public bool hasAutoFight { get { return autoFightEntity != null; } }

    public LogicEntity SetAutoFight(bool newIsAutoFight)
    {
        if (hasAutoFight)
        {
            throw new EntitasException("Could not set AutoFight!\n" + this + " already has an entity with SLGBattle.AutoFightComponent!",
                "You should check if the context already has a autoFightEntity before setting it or use context.ReplaceAutoFight().");
        }
        var entity = CreateEntity();
        entity.AddAutoFight(newIsAutoFight);
        return entity;
    }

    /// <summary>
    /// ReplaceAutoFight(true) works from either state: it creates the entity on first use and
    /// updates it afterwards, whereas SetAutoFight throws if one already exists.
    /// </summary>
    public void ReplaceAutoFight(bool newIsAutoFight)
    {
        var entity = autoFightEntity;
        if (entity == null)
        {
            entity = SetAutoFight(newIsAutoFight);
        }
        else
        {
            entity.ReplaceAutoFight(newIsAutoFight);
        }
    }

    public void RemoveAutoFight()
    {
        autoFightEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for the Battle component; battle reads through battleEntity with no
    /// null check.
    /// </summary>
    public LogicEntity battleEntity { get { return GetGroup(LogicMatcher.Battle).GetSingleEntity(); } }
    public SLGBattle.BattleComponent battle { get { return battleEntity.battle; } }
    public bool hasBattle { get { return battleEntity != null; } }

    /// <summary>
    /// Takes the whole battle setup in one call: ten values including the actor creation list and
    /// the attack and defence PlayrerBattleInfo; nothing here checks the list or those values for
    /// null or emptiness.
    /// </summary>
    public LogicEntity SetBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<ActorCreateInfo> newActorCreateInfoList, PlayrerBattleInfo newAttackInfo, PlayrerBattleInfo newDefenceInfo)
    {
        if (hasBattle)
        {
            throw new EntitasException("Could not set Battle!\n" + this + " already has an entity with SLGBattle.BattleComponent!",
                "You should check if the context already has a battleEntity before setting it or use context.ReplaceBattle().");
        }
        var entity = CreateEntity();
        entity.AddBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        return entity;
    }

    /// <summary>
    /// All ten values must be supplied again even to change one; to alter only the team id, pass
    /// the other nine from the current battle component.
    /// </summary>
    public void ReplaceBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<ActorCreateInfo> newActorCreateInfoList, PlayrerBattleInfo newAttackInfo, PlayrerBattleInfo newDefenceInfo)
    {
        var entity = battleEntity;
        if (entity == null)
        {
            entity = SetBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        }
        else
        {
            entity.ReplaceBattle(newIndex, newAdditionInfo, newHasView, newLevleId, newTeamId, newMaxBattleNum, newBattleType, newActorCreateInfoList, newAttackInfo, newDefenceInfo);
        }
    }

    public void RemoveBattle()
    {
        // Destroys the battle entity with all its components; throws NullReferenceException if
        // hasBattle is false.
        battleEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for BattleGroundState, whose one field is the current battle ground
    /// as an int.
    /// </summary>
    public LogicEntity battleGroundStateEntity { get { return GetGroup(LogicMatcher.BattleGroundState).GetSingleEntity(); } }
    public SLGBattle.BattleGroundStateComponent battleGroundState { get { return battleGroundStateEntity.battleGroundState; } }
    public bool hasBattleGroundState { get { return battleGroundStateEntity != null; } }

    public LogicEntity SetBattleGroundState(int newCurBattleGround)
    {
        if (hasBattleGroundState)
        {
            throw new EntitasException("Could not set BattleGroundState!\n" + this + " already has an entity with SLGBattle.BattleGroundStateComponent!",
                "You should check if the context already has a battleGroundStateEntity before setting it or use context.ReplaceBattleGroundState().");
        }
        var entity = CreateEntity();
        entity.AddBattleGroundState(newCurBattleGround);
        return entity;
    }

    /// <summary>
    /// Same replace-or-create path as the others; a first call creates the entity, later calls
    /// overwrite the int.
    /// </summary>
    public void ReplaceBattleGroundState(int newCurBattleGround)
    {
        var entity = battleGroundStateEntity;
        if (entity == null)
        {
            entity = SetBattleGroundState(newCurBattleGround);
        }
        else
        {
            entity.ReplaceBattleGroundState(newCurBattleGround);
        }
    }

    public void RemoveBattleGroundState()
    {
        battleGroundStateEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for BattleProces; the component holds one BattleProces enum value.
    /// </summary>
    public LogicEntity battleProcesEntity { get { return GetGroup(LogicMatcher.BattleProces).GetSingleEntity(); } }
    public SLGBattle.BattleProcesComponent battleProces { get { return battleProcesEntity.battleProces; } }
    public bool hasBattleProces { get { return battleProcesEntity != null; } }

    public LogicEntity SetBattleProces(BattleProces newBattleProceType)
    {
        if (hasBattleProces)
        {
            throw new EntitasException("Could not set BattleProces!\n" + this + " already has an entity with SLGBattle.BattleProcesComponent!",
                "You should check if the context already has a battleProcesEntity before setting it or use context.ReplaceBattleProces().");
        }
        var entity = CreateEntity();
        entity.AddBattleProces(newBattleProceType);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for the BattleProces value; the existing entity is reused when present.
    /// </summary>
    public void ReplaceBattleProces(BattleProces newBattleProceType)
    {
        var entity = battleProcesEntity;
        if (entity == null)
        {
            entity = SetBattleProces(newBattleProceType);
        }
        else
        {
            entity.ReplaceBattleProces(newBattleProceType);
        }
    }

    public void RemoveBattleProces()
    {
        battleProcesEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for BattleState, which holds a BattleState enum plus a victory flag.
    /// </summary>
    public LogicEntity battleStateEntity { get { return GetGroup(LogicMatcher.BattleState).GetSingleEntity(); } }
    public SLGBattle.BattleStateComponent battleState { get { return battleStateEntity.battleState; } }
    public bool hasBattleState { get { return battleStateEntity != null; } }

    /// <summary>
    /// newVictory defaults to false, so SetBattleState(s) stores false unless true is passed
    /// explicitly.
    /// </summary>
    public LogicEntity SetBattleState(BattleState newBattleState, bool newVictory = false)
    {
        if (hasBattleState)
        {
            throw new EntitasException("Could not set BattleState!\n" + this + " already has an entity with SLGBattle.BattleStateComponent!",
                "You should check if the context already has a battleStateEntity before setting it or use context.ReplaceBattleState().");
        }
        var entity = CreateEntity();
        entity.AddBattleState(newBattleState, newVictory);
        return entity;
    }

    /// <summary>
    /// The same default applies here: ReplaceBattleState(s) on an existing entity resets victory to
    /// false even if it was true before, so pass the flag every time it must be kept.
    /// </summary>
    public void ReplaceBattleState(BattleState newBattleState, bool newVictory = false)
    {
        var entity = battleStateEntity;
        if (entity == null)
        {
            entity = SetBattleState(newBattleState, newVictory);
        }
        else
        {
            entity.ReplaceBattleState(newBattleState, newVictory);
        }
    }

    public void RemoveBattleState()
    {
        battleStateEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for CityWall, whose one field is a bool about a city wall actor.
    /// </summary>
    public LogicEntity cityWallEntity { get { return GetGroup(LogicMatcher.CityWall).GetSingleEntity(); } }
    public SLGBattle.CityWallComponent cityWall { get { return cityWallEntity.cityWall; } }
    public bool hasCityWall { get { return cityWallEntity != null; } }

    public LogicEntity SetCityWall(bool newHasCityWallActor)
    {
        if (hasCityWall)
        {
            throw new EntitasException("Could not set CityWall!\n" + this + " already has an entity with SLGBattle.CityWallComponent!",
                "You should check if the context already has a cityWallEntity before setting it or use context.ReplaceCityWall().");
        }
        var entity = CreateEntity();
        entity.AddCityWall(newHasCityWallActor);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for the CityWall flag; destroying the entity with RemoveCityWall is a
    /// different state from storing false here, since hasCityWall then reads false.
    /// </summary>
    public void ReplaceCityWall(bool newHasCityWallActor)
    {
        var entity = cityWallEntity;
        if (entity == null)
        {
            entity = SetCityWall(newHasCityWallActor);
        }
        else
        {
            entity.ReplaceCityWall(newHasCityWallActor);
        }
    }

    public void RemoveCityWall()
    {
        cityWallEntity.Destroy();
    }

    /// <summary>
    /// Mirrors AttackerGSSwitch for the defender side: an open flag with an FP time, kept on its
    /// own separate entity.
    /// </summary>
    public LogicEntity defenderGSSwitchEntity { get { return GetGroup(LogicMatcher.DefenderGSSwitch).GetSingleEntity(); } }
    public SLGBattle.DefenderGSSwitchComponent defenderGSSwitch { get { return defenderGSSwitchEntity.defenderGSSwitch; } }
    public bool hasDefenderGSSwitch { get { return defenderGSSwitchEntity != null; } }

    public LogicEntity SetDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime)
    {
        if (hasDefenderGSSwitch)
        {
            throw new EntitasException("Could not set DefenderGSSwitch!\n" + this + " already has an entity with SLGBattle.DefenderGSSwitchComponent!",
                "You should check if the context already has a defenderGSSwitchEntity before setting it or use context.ReplaceDefenderGSSwitch().");
        }
        var entity = CreateEntity();
        entity.AddDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        return entity;
    }

    /// <summary>
    /// As with the attacker switch, both values are replaced together, so pass the current flag
    /// back when only the time changes.
    /// </summary>
    public void ReplaceDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime)
    {
        var entity = defenderGSSwitchEntity;
        if (entity == null)
        {
            entity = SetDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        }
        else
        {
            entity.ReplaceDefenderGSSwitch(newIsDefenderGSOpen, newDefenderOpenTime);
        }
    }

    public void RemoveDefenderGSSwitch()
    {
        defenderGSSwitchEntity.Destroy();
    }

    /// <summary>
    /// Holds attacker and defender release state in one component: two flags and two FP times.
    /// </summary>
    public LogicEntity fightGlobalSkillEntity { get { return GetGroup(LogicMatcher.FightGlobalSkill).GetSingleEntity(); } }
    public SLGBattle.FightGlobalSkillComponent fightGlobalSkill { get { return fightGlobalSkillEntity.fightGlobalSkill; } }
    public bool hasFightGlobalSkill { get { return fightGlobalSkillEntity != null; } }

    public LogicEntity SetFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime)
    {
        if (hasFightGlobalSkill)
        {
            throw new EntitasException("Could not set FightGlobalSkill!\n" + this + " already has an entity with SLGBattle.FightGlobalSkillComponent!",
                "You should check if the context already has a fightGlobalSkillEntity before setting it or use context.ReplaceFightGlobalSkill().");
        }
        var entity = CreateEntity();
        entity.AddFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        return entity;
    }

    /// <summary>
    /// All four values are replaced at once, so updating one side means passing the other side's
    /// current flag and time back unchanged.
    /// </summary>
    public void ReplaceFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime)
    {
        var entity = fightGlobalSkillEntity;
        if (entity == null)
        {
            entity = SetFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        }
        else
        {
            entity.ReplaceFightGlobalSkill(newIsAttackerGSkillInRelease, newAttackerInReleaseTime, newIsDefenderGSkillInRelease, newDefenderInReleaseTime);
        }
    }

    public void RemoveFightGlobalSkill()
    {
        fightGlobalSkillEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for HeroSkillState, pairing a HeroSkillState value with a uint hero
    /// instance id.
    /// </summary>
    public LogicEntity heroSkillStateEntity { get { return GetGroup(LogicMatcher.HeroSkillState).GetSingleEntity(); } }
    public SLGBattle.HeroSkillStateComponent heroSkillState { get { return heroSkillStateEntity.heroSkillState; } }
    public bool hasHeroSkillState { get { return heroSkillStateEntity != null; } }

    public LogicEntity SetHeroSkillState(HeroSkillState newHeroSkillStatus, uint newHeroInstanceID)
    {
        if (hasHeroSkillState)
        {
            throw new EntitasException("Could not set HeroSkillState!\n" + this + " already has an entity with SLGBattle.HeroSkillStateComponent!",
                "You should check if the context already has a heroSkillStateEntity before setting it or use context.ReplaceHeroSkillState().");
        }
        var entity = CreateEntity();
        entity.AddHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        return entity;
    }

    /// <summary>
    /// Replace-or-create; the state and the hero id always change together on this path.
    /// </summary>
    public void ReplaceHeroSkillState(HeroSkillState newHeroSkillStatus, uint newHeroInstanceID)
    {
        var entity = heroSkillStateEntity;
        if (entity == null)
        {
            entity = SetHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        }
        else
        {
            entity.ReplaceHeroSkillState(newHeroSkillStatus, newHeroInstanceID);
        }
    }

    public void RemoveHeroSkillState()
    {
        heroSkillStateEntity.Destroy();
    }

    /// <summary>
    /// LoadActors carries no fields, so it is exposed only as a flag: whether its entity exists is
    /// the value.
    /// </summary>
    public LogicEntity loadActorsEntity { get { return GetGroup(LogicMatcher.LoadActors).GetSingleEntity(); } }
    public bool isLoadActors
    {
        get { return loadActorsEntity != null; }
        // Acts only when the requested value differs from the current one: setting true twice
        // leaves one entity, and setting false with none present does nothing.
        set
        {
            var entity = loadActorsEntity;
            if (value != (entity != null))
            {
                if (value)
                {
                    // A fresh entity is created for the flag; it is not added to any other
                    // singleton entity.
                    CreateEntity().isLoadActors = true;
                }
                else
                {
                    // Destroys the flag's entity together with anything else added to it, like the
                    // Remove methods of the other components.
                    entity.Destroy();
                }
            }
        }
    }

    /// <summary>
    /// Single-entity accessor for Loading; progress is a plain float, unlike the FP values used by
    /// the timing components.
    /// </summary>
    public LogicEntity loadingEntity { get { return GetGroup(LogicMatcher.Loading).GetSingleEntity(); } }
    public SLGBattle.LoadingComponent loading { get { return loadingEntity.loading; } }
    public bool hasLoading { get { return loadingEntity != null; } }

    public LogicEntity SetLoading(float newProgress, bool newIsDone)
    {
        if (hasLoading)
        {
            throw new EntitasException("Could not set Loading!\n" + this + " already has an entity with SLGBattle.LoadingComponent!",
                "You should check if the context already has a loadingEntity before setting it or use context.ReplaceLoading().");
        }
        var entity = CreateEntity();
        entity.AddLoading(newProgress, newIsDone);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for loading progress and the done flag, which are always passed together.
    /// </summary>
    public void ReplaceLoading(float newProgress, bool newIsDone)
    {
        var entity = loadingEntity;
        if (entity == null)
        {
            entity = SetLoading(newProgress, newIsDone);
        }
        else
        {
            entity.ReplaceLoading(newProgress, newIsDone);
        }
    }

    public void RemoveLoading()
    {
        loadingEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for LoadLevel, whose one field is a level id.
    /// </summary>
    public LogicEntity loadLevelEntity { get { return GetGroup(LogicMatcher.LoadLevel).GetSingleEntity(); } }
    public SLGBattle.LoadLevelComponent loadLevel { get { return loadLevelEntity.loadLevel; } }
    public bool hasLoadLevel { get { return loadLevelEntity != null; } }

    public LogicEntity SetLoadLevel(int newLevelId)
    {
        if (hasLoadLevel)
        {
            throw new EntitasException("Could not set LoadLevel!\n" + this + " already has an entity with SLGBattle.LoadLevelComponent!",
                "You should check if the context already has a loadLevelEntity before setting it or use context.ReplaceLoadLevel().");
        }
        var entity = CreateEntity();
        entity.AddLoadLevel(newLevelId);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for the level id; the existing entity is kept when present.
    /// </summary>
    public void ReplaceLoadLevel(int newLevelId)
    {
        var entity = loadLevelEntity;
        if (entity == null)
        {
            entity = SetLoadLevel(newLevelId);
        }
        else
        {
            entity.ReplaceLoadLevel(newLevelId);
        }
    }

    public void RemoveLoadLevel()
    {
        loadLevelEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for PlayerSkillMessage, which holds attacker and defender
    /// PlayerBaseInfo values.
    /// </summary>
    public LogicEntity playerSkillMessageEntity { get { return GetGroup(LogicMatcher.PlayerSkillMessage).GetSingleEntity(); } }
    public SLGBattle.PlayerSkillMessageComponent playerSkillMessage { get { return playerSkillMessageEntity.playerSkillMessage; } }
    public bool hasPlayerSkillMessage { get { return playerSkillMessageEntity != null; } }

    public LogicEntity SetPlayerSkillMessage(PlayerBaseInfo newAttacker, PlayerBaseInfo newDefender)
    {
        if (hasPlayerSkillMessage)
        {
            throw new EntitasException("Could not set PlayerSkillMessage!\n" + this + " already has an entity with SLGBattle.PlayerSkillMessageComponent!",
                "You should check if the context already has a playerSkillMessageEntity before setting it or use context.ReplacePlayerSkillMessage().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillMessage(newAttacker, newDefender);
        return entity;
    }

    /// <summary>
    /// Both PlayerBaseInfo values are replaced together; nothing here checks either for null.
    /// </summary>
    public void ReplacePlayerSkillMessage(PlayerBaseInfo newAttacker, PlayerBaseInfo newDefender)
    {
        var entity = playerSkillMessageEntity;
        if (entity == null)
        {
            entity = SetPlayerSkillMessage(newAttacker, newDefender);
        }
        else
        {
            entity.ReplacePlayerSkillMessage(newAttacker, newDefender);
        }
    }

    public void RemovePlayerSkillMessage()
    {
        playerSkillMessageEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for PlayerSkillState, pairing a PlayerSkillState value with an int
    /// skill id.
    /// </summary>
    public LogicEntity playerSkillStateEntity { get { return GetGroup(LogicMatcher.PlayerSkillState).GetSingleEntity(); } }
    public SLGBattle.PlayerSkillStateComponent playerSkillState { get { return playerSkillStateEntity.playerSkillState; } }
    public bool hasPlayerSkillState { get { return playerSkillStateEntity != null; } }

    public LogicEntity SetPlayerSkillState(PlayerSkillState newPlayerSkillStatus, int newSkillID)
    {
        if (hasPlayerSkillState)
        {
            throw new EntitasException("Could not set PlayerSkillState!\n" + this + " already has an entity with SLGBattle.PlayerSkillStateComponent!",
                "You should check if the context already has a playerSkillStateEntity before setting it or use context.ReplacePlayerSkillState().");
        }
        var entity = CreateEntity();
        entity.AddPlayerSkillState(newPlayerSkillStatus, newSkillID);
        return entity;
    }

    /// <summary>
    /// Replace-or-create; state and skill id are updated in one step.
    /// </summary>
    public void ReplacePlayerSkillState(PlayerSkillState newPlayerSkillStatus, int newSkillID)
    {
        var entity = playerSkillStateEntity;
        if (entity == null)
        {
            entity = SetPlayerSkillState(newPlayerSkillStatus, newSkillID);
        }
        else
        {
            entity.ReplacePlayerSkillState(newPlayerSkillStatus, newSkillID);
        }
    }

    public void RemovePlayerSkillState()
    {
        playerSkillStateEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for PrepareState, a single bool on its own entity.
    /// </summary>
    public LogicEntity prepareStateEntity { get { return GetGroup(LogicMatcher.PrepareState).GetSingleEntity(); } }
    public SLGBattle.PrepareStateComponent prepareState { get { return prepareStateEntity.prepareState; } }
    public bool hasPrepareState { get { return prepareStateEntity != null; } }

    public LogicEntity SetPrepareState(bool newIsPrepare)
    {
        if (hasPrepareState)
        {
            throw new EntitasException("Could not set PrepareState!\n" + this + " already has an entity with SLGBattle.PrepareStateComponent!",
                "You should check if the context already has a prepareStateEntity before setting it or use context.ReplacePrepareState().");
        }
        var entity = CreateEntity();
        entity.AddPrepareState(newIsPrepare);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for the prepare flag; as with CityWall, storing false differs from
    /// removing the entity.
    /// </summary>
    public void ReplacePrepareState(bool newIsPrepare)
    {
        var entity = prepareStateEntity;
        if (entity == null)
        {
            entity = SetPrepareState(newIsPrepare);
        }
        else
        {
            entity.ReplacePrepareState(newIsPrepare);
        }
    }

    public void RemovePrepareState()
    {
        prepareStateEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for RecordRealNumber, which holds two int counts, one named for the
    /// server and one for the client.
    /// </summary>
    public LogicEntity recordRealNumberEntity { get { return GetGroup(LogicMatcher.RecordRealNumber).GetSingleEntity(); } }
    public SLGBattle.RecordRealNumberComponent recordRealNumber { get { return recordRealNumberEntity.recordRealNumber; } }
    public bool hasRecordRealNumber { get { return recordRealNumberEntity != null; } }

    public LogicEntity SetRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber)
    {
        if (hasRecordRealNumber)
        {
            throw new EntitasException("Could not set RecordRealNumber!\n" + this + " already has an entity with SLGBattle.RecordRealNumberComponent!",
                "You should check if the context already has a recordRealNumberEntity before setting it or use context.ReplaceRecordRealNumber().");
        }
        var entity = CreateEntity();
        entity.AddRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber);
        return entity;
    }

    /// <summary>
    /// Both counts are replaced together, so updating one requires passing the other's current
    /// value.
    /// </summary>
    public void ReplaceRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber)
    {
        var entity = recordRealNumberEntity;
        if (entity == null)
        {
            entity = SetRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber);
        }
        else
        {
            entity.ReplaceRecordRealNumber(newSeverlCombatNumber, newClientCombatNumber);
        }
    }

    public void RemoveRecordRealNumber()
    {
        recordRealNumberEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for SkillDamageAllInfo, whose one field is a dictionary keyed by
    /// uint.
    /// </summary>
    public LogicEntity skillDamageAllInfoEntity { get { return GetGroup(LogicMatcher.SkillDamageAllInfo).GetSingleEntity(); } }
    public SLGBattle.SkillDamageAllInfoComponent skillDamageAllInfo { get { return skillDamageAllInfoEntity.skillDamageAllInfo; } }
    public bool hasSkillDamageAllInfo { get { return skillDamageAllInfoEntity != null; } }

    /// <summary>
    /// The dictionary is not checked here; an empty or null one is passed to AddSkillDamageAllInfo
    /// as given.
    /// </summary>
    public LogicEntity SetSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo)
    {
        if (hasSkillDamageAllInfo)
        {
            throw new EntitasException("Could not set SkillDamageAllInfo!\n" + this + " already has an entity with SLGBattle.SkillDamageAllInfoComponent!",
                "You should check if the context already has a skillDamageAllInfoEntity before setting it or use context.ReplaceSkillDamageAllInfo().");
        }
        var entity = CreateEntity();
        entity.AddSkillDamageAllInfo(newDicSkillDamageAllInfo);
        return entity;
    }

    /// <summary>
    /// Replace-or-create with a dictionary argument; the component gets the dictionary passed in,
    /// not a merge with the previous one.
    /// </summary>
    public void ReplaceSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo)
    {
        var entity = skillDamageAllInfoEntity;
        if (entity == null)
        {
            entity = SetSkillDamageAllInfo(newDicSkillDamageAllInfo);
        }
        else
        {
            entity.ReplaceSkillDamageAllInfo(newDicSkillDamageAllInfo);
        }
    }

    public void RemoveSkillDamageAllInfo()
    {
        skillDamageAllInfoEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for SkillReleaseSwitch, holding one can-cast flag.
    /// </summary>
    public LogicEntity skillReleaseSwitchEntity { get { return GetGroup(LogicMatcher.SkillReleaseSwitch).GetSingleEntity(); } }
    public SLGBattle.SkillReleaseSwitchComponent skillReleaseSwitch { get { return skillReleaseSwitchEntity.skillReleaseSwitch; } }
    public bool hasSkillReleaseSwitch { get { return skillReleaseSwitchEntity != null; } }

    public LogicEntity SetSkillReleaseSwitch(bool newIsCanCastSkill)
    {
        if (hasSkillReleaseSwitch)
        {
            throw new EntitasException("Could not set SkillReleaseSwitch!\n" + this + " already has an entity with SLGBattle.SkillReleaseSwitchComponent!",
                "You should check if the context already has a skillReleaseSwitchEntity before setting it or use context.ReplaceSkillReleaseSwitch().");
        }
        var entity = CreateEntity();
        entity.AddSkillReleaseSwitch(newIsCanCastSkill);
        return entity;
    }

    /// <summary>
    /// Replace-or-create for the can-cast flag; the entity is reused once it exists.
    /// </summary>
    public void ReplaceSkillReleaseSwitch(bool newIsCanCastSkill)
    {
        var entity = skillReleaseSwitchEntity;
        if (entity == null)
        {
            entity = SetSkillReleaseSwitch(newIsCanCastSkill);
        }
        else
        {
            entity.ReplaceSkillReleaseSwitch(newIsCanCastSkill);
        }
    }

    public void RemoveSkillReleaseSwitch()
    {
        skillReleaseSwitchEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for SoundManage, whose one field is a list of int sound ids.
    /// </summary>
    public LogicEntity soundManageEntity { get { return GetGroup(LogicMatcher.SoundManage).GetSingleEntity(); } }
    public SLGBattle.SoundManageComponent soundManage { get { return soundManageEntity.soundManage; } }
    public bool hasSoundManage { get { return soundManageEntity != null; } }

    public LogicEntity SetSoundManage(List<int> newPlaySoundID)
    {
        if (hasSoundManage)
        {
            throw new EntitasException("Could not set SoundManage!\n" + this + " already has an entity with SLGBattle.SoundManageComponent!",
                "You should check if the context already has a soundManageEntity before setting it or use context.ReplaceSoundManage().");
        }
        var entity = CreateEntity();
        entity.AddSoundManage(newPlaySoundID);
        return entity;
    }

    /// <summary>
    /// Replaces the component with the given list; entries from the previous list are not combined
    /// with it here.
    /// </summary>
    public void ReplaceSoundManage(List<int> newPlaySoundID)
    {
        var entity = soundManageEntity;
        if (entity == null)
        {
            entity = SetSoundManage(newPlaySoundID);
        }
        else
        {
            entity.ReplaceSoundManage(newPlaySoundID);
        }
    }

    public void RemoveSoundManage()
    {
        soundManageEntity.Destroy();
    }

    /// <summary>
    /// Single-entity accessor for Time: six FP values and one bool held on one entity.
    /// </summary>
    public LogicEntity timeEntity { get { return GetGroup(LogicMatcher.Time).GetSingleEntity(); } }
    public SLGBattle.TimeComponent time { get { return timeEntity.time; } }
    public bool hasTime { get { return timeEntity != null; } }

    /// <summary>
    /// All seven values are required to create the Time entity, including the battle start time and
    /// maximum duration.
    /// </summary>
    public LogicEntity SetTime(FP newBattleStartTime, FP newFrameCount, FP newDeltaTime, FP newTime, bool newSimulation, FP newRealTime, FP newBattleMaxDuration)
    {
        if (hasTime)
        {
            throw new EntitasException("Could not set Time!\n" + this + " already has an entity with SLGBattle.TimeComponent!",
                "You should check if the context already has a timeEntity before setting it or use context.ReplaceTime().");
        }
        var entity = CreateEntity();
        entity.AddTime(newBattleStartTime, newFrameCount, newDeltaTime, newTime, newSimulation, newRealTime, newBattleMaxDuration);
        return entity;
    }

    /// <summary>
    /// Every clock update must supply all seven values; advancing only the frame count means
    /// passing the current start time, delta, time, simulation flag, real time and maximum duration
    /// back unchanged.
    /// </summary>
    public void ReplaceTime(FP newBattleStartTime, FP newFrameCount, FP newDeltaTime, FP newTime, bool newSimulation, FP newRealTime, FP newBattleMaxDuration)
    {
        var entity = timeEntity;
        if (entity == null)
        {
            entity = SetTime(newBattleStartTime, newFrameCount, newDeltaTime, newTime, newSimulation, newRealTime, newBattleMaxDuration);
        }
        else
        {
            entity.ReplaceTime(newBattleStartTime, newFrameCount, newDeltaTime, newTime, newSimulation, newRealTime, newBattleMaxDuration);
        }
    }

    public void RemoveTime()
    {
        // Like the other Remove methods, destroys the entity and throws NullReferenceException
        // when hasTime is false.
        timeEntity.Destroy();
    }
}
