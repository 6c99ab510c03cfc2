/*
 * Gives each Logic component a fixed integer slot and, under those same slots, a display name and
 * a runtime type. A constant, the string at that position in componentNames and the type at that
 * position in componentTypes all describe one component. The constant is the key an entity uses to
 * store and find the component. The two arrays let a context turn that key into readable or
 * reflectable information, in the way MetaContext passes the Meta lookup's arrays to its
 * ContextInfo. TotalComponents closes the range and fixes how many slots each entity gets.
 */
using System;

/// <summary>
/// Holds only constants and two static arrays, and nothing here is computed at run time. Every
/// match between index, name and type rests on hand-kept order alone. C# copies const values into
/// any code compiled against them, so other assemblies only see a renumbering once they are
/// rebuilt.
/// </summary>
public static class LogicComponentsLookup {

    /// <summary>
    /// Indices 0 through 33 form the first listener block, 34 entries. Each name adds the Listener
    /// suffix to a component name, for example ActorDeadListener at 0 and ActorDead at 34.
    /// </summary>
    public const int ActorDeadListener = 0;
    public const int ActorHierarchyListener = 1;
    public const int ActorHpListener = 2;
    public const int ActorSpListener = 3;
    public const int ActorStateListener = 4;
    public const int AddHeroStatusListener = 5;
    public const int AngerSkillChgListener = 6;
    public const int AttackerGSSwitchListener = 7;
    public const int BattleGroundStateListener = 8;
    public const int BattleProcesListener = 9;
    public const int BattleStateListener = 10;
    public const int BuffAddNoticeListener = 11;
    public const int BuffDisappearNoticeListener = 12;
    public const int BuffManageListener = 13;
    /// <summary>
    /// CityWallRemovedListener is the one name in the first listener block with no same-named entry
    /// below. The nearest component name is CityWall at 59.
    /// </summary>
    public const int CityWallRemovedListener = 14;
    public const int DefenderGSSwitchListener = 15;
    public const int DelaySkillEffectListener = 16;
    public const int DodgeNoticeListener = 17;
    public const int DotChgListener = 18;
    public const int HealListener = 19;
    public const int HeroSkillStateListener = 20;
    public const int ImmuneNoticeListener = 21;
    public const int InformationListener = 22;
    public const int MoveCompleteListener = 23;
    public const int MoveTargetListener = 24;
    public const int PlayerSkillListener = 25;
    public const int PlayerSkillStateListener = 26;
    public const int PrepareStateListener = 27;
    public const int RecordRealNumberListener = 28;
    public const int ShieldChgListener = 29;
    public const int ShieldManageListener = 30;
    public const int SkillEffectListener = 31;
    public const int SkillListener = 32;
    public const int SkillReleaseSwitchListener = 33;
    /// <summary>
    /// Indices 34 through 108 are the non-listener components. componentTypes takes every one of
    /// them from the SLGBattle namespace, while the listener types at 0 to 33 and 109 to 112 have
    /// no namespace prefix.
    /// </summary>
    public const int ActorDead = 34;
    public const int ActorHierarchy = 35;
    /// <summary>
    /// Worked lookup: 36 gives componentNames[36] == "ActorHp" and componentTypes[36] ==
    /// typeof(SLGBattle.ActorHp). This type has no Component suffix, as at ActorSp (39) and
    /// SkillInfo (100), so the stored string equals the bare type name.
    /// </summary>
    public const int ActorHp = 36;
    public const int ActorInstance = 37;
    public const int ActorOnPlaceMark = 38;
    public const int ActorSp = 39;
    public const int ActorState = 40;
    public const int ActorType = 41;
    public const int AddHeroStatus = 42;
    public const int AI = 43;
    public const int AiEnable = 44;
    public const int AngerSkillChg = 45;
    public const int AttackerGSSwitch = 46;
    /// <summary>
    /// Names are kept exactly as spelled in both arrays, as here and at BattleProces (51) and
    /// Valocity (107). Changing one spelling means changing the constant, the string and the type
    /// together.
    /// </summary>
    public const int Attacktarget = 47;
    public const int AutoFight = 48;
    public const int Battle = 49;
    public const int BattleGroundState = 50;
    public const int BattleProces = 51;
    public const int BattleState = 52;
    public const int BuffAddNotice = 53;
    public const int BuffDisappearNotice = 54;
    public const int BuffManage = 55;
    public const int BuffProperties = 56;
    public const int BulletInstance = 57;
    public const int CastSkillCommand = 58;
    public const int CityWall = 59;
    public const int CreateActorCommand = 60;
    public const int DefenderGSSwitch = 61;
    public const int DelaySkillEffect = 62;
    public const int DestroyComplete = 63;
    public const int Direction = 64;
    public const int DodgeNotice = 65;
    public const int DotChg = 66;
    public const int DotManage = 67;
    public const int FightGlobalSkill = 68;
    public const int Fighting = 69;
    public const int Follow = 70;
    public const int ForceAttack = 71;
    public const int Heal = 72;
    public const int HeroSkill = 73;
    public const int HeroSkillState = 74;
    public const int HPLimit = 75;
    public const int ImmuneNotice = 76;
    public const int Information = 77;
    public const int LoadActors = 78;
    public const int Loading = 79;
    public const int LoadLevel = 80;
    /// <summary>
    /// The order looks alphabetical but is not strictly so: MoveComplete at 81 comes before Move at
    /// 82. Nothing checks the sort. Only the agreement of each position across the constant and
    /// both arrays matters.
    /// </summary>
    public const int MoveComplete = 81;
    public const int Move = 82;
    public const int Mover = 83;
    public const int MoveTarget = 84;
    public const int NeedDestroy = 85;
    public const int PlayerSkillCommand = 86;
    public const int PlayerSkill = 87;
    public const int PlayerSkillMessage = 88;
    public const int PlayerSkillState = 89;
    public const int Position = 90;
    public const int PrepareState = 91;
    public const int RecordRealNumber = 92;
    public const int RVOMove = 93;
    public const int ShieldChg = 94;
    public const int ShieldManage = 95;
    public const int Skill = 96;
    public const int SkillCooldown = 97;
    public const int SkillDamageAllInfo = 98;
    public const int SkillEffect = 99;
    /// <summary>
    /// The string at slot 100 is "SkillInfo" and the type is SLGBattle.SkillInfo, again without the
    /// Component suffix that most types here carry.
    /// </summary>
    public const int SkillInfo = 100;
    public const int SkillReleaseSwitch = 101;
    public const int SoundManage = 102;
    public const int StatusDisappear = 103;
    public const int Subordinate = 104;
    public const int Summoner = 105;
    public const int Time = 106;
    public const int Valocity = 107;
    public const int Wound = 108;
    /// <summary>
    /// Indices 109 to 112 are a second listener block placed after Wound instead of with 0 to 33.
    /// Their types also lie outside SLGBattle. A block at the end shifts no earlier index, so
    /// everything above keeps its number.
    /// </summary>
    public const int SoundManageListener = 109;
    public const int StatusDisappearListener = 110;
    public const int ValocityListener = 111;
    public const int WoundListener = 112;
    /// <summary>
    /// BuildArea holds the last slot, 113. A further component would take 114, with its string and
    /// type added at the end of both arrays and TotalComponents raised to 115. Inserting in the
    /// middle instead would shift every later constant and leave any stored number pointing at a
    /// different component.
    /// </summary>
    public const int BuildArea = 113;

    /// <summary>
    /// This must equal the length of both arrays and be one more than the highest index, so 113 + 1
    /// = 114. An entity sizes its component slots from this value, so an index at or above it falls
    /// outside those slots.
    /// </summary>
    public const int TotalComponents = 114;

    /// <summary>
    /// Position i holds the name for constant value i, for example 0 "ActorDeadListener" and 113
    /// "BuildArea". The entries follow the constants one for one. readonly only stops the field
    /// from being reassigned: the elements stay writable, and a write changes the name for that
    /// slot for every reader of this array.
    /// </summary>
    public static readonly string[] componentNames = {
        "ActorDeadListener",
        "ActorHierarchyListener",
        "ActorHpListener",
        "ActorSpListener",
        "ActorStateListener",
        "AddHeroStatusListener",
        "AngerSkillChgListener",
        "AttackerGSSwitchListener",
        "BattleGroundStateListener",
        "BattleProcesListener",
        "BattleStateListener",
        "BuffAddNoticeListener",
        "BuffDisappearNoticeListener",
        "BuffManageListener",
        "CityWallRemovedListener",
        "DefenderGSSwitchListener",
        "DelaySkillEffectListener",
        "DodgeNoticeListener",
        "DotChgListener",
        "HealListener",
        "HeroSkillStateListener",
        "ImmuneNoticeListener",
        "InformationListener",
        "MoveCompleteListener",
        "MoveTargetListener",
        "PlayerSkillListener",
        "PlayerSkillStateListener",
        "PrepareStateListener",
        "RecordRealNumberListener",
        "ShieldChgListener",
        "ShieldManageListener",
        "SkillEffectListener",
        "SkillListener",
        "SkillReleaseSwitchListener",
        "ActorDead",
        "ActorHierarchy",
        "ActorHp",
        "ActorInstance",
        "ActorOnPlaceMark",
        "ActorSp",
        "ActorState",
        "ActorType",
        "AddHeroStatus",
        "AI",
        "AiEnable",
        "AngerSkillChg",
        "AttackerGSSwitch",
        "Attacktarget",
        "AutoFight",
        "Battle",
        "BattleGroundState",
        "BattleProces",
        "BattleState",
        "BuffAddNotice",
        "BuffDisappearNotice",
        "BuffManage",
        "BuffProperties",
        "BulletInstance",
        "CastSkillCommand",
        "CityWall",
        "CreateActorCommand",
        "DefenderGSSwitch",
        "DelaySkillEffect",
        "DestroyComplete",
        "Direction",
        "DodgeNotice",
        "DotChg",
        "DotManage",
        "FightGlobalSkill",
        "Fighting",
        "Follow",
        "ForceAttack",
        "Heal",
        "HeroSkill",
        "HeroSkillState",
        "HPLimit",
        "ImmuneNotice",
        "Information",
        "LoadActors",
        "Loading",
        "LoadLevel",
        "MoveComplete",
        "Move",
        "Mover",
        "MoveTarget",
        "NeedDestroy",
        "PlayerSkillCommand",
        "PlayerSkill",
        "PlayerSkillMessage",
        "PlayerSkillState",
        "Position",
        "PrepareState",
        "RecordRealNumber",
        "RVOMove",
        "ShieldChg",
        "ShieldManage",
        "Skill",
        "SkillCooldown",
        "SkillDamageAllInfo",
        "SkillEffect",
        "SkillInfo",
        "SkillReleaseSwitch",
        "SoundManage",
        "StatusDisappear",
        "Subordinate",
        "Summoner",
        "Time",
        "Valocity",
        "Wound",
        "SoundManageListener",
        "StatusDisappearListener",
        "ValocityListener",
        "WoundListener",
        "BuildArea"
    };

    /// <summary>
    /// Entry i is the class stored in slot i, for example 0 typeof(ActorDeadListenerComponent) and
    /// 34 typeof(SLGBattle.ActorDeadComponent). Moving an entry here without moving the matching
    /// string and constant would make a slot's type disagree with its name.
    /// </summary>
    public static readonly Type[] componentTypes = {
        typeof(ActorDeadListenerComponent),
        typeof(ActorHierarchyListenerComponent),
        typeof(ActorHpListenerComponent),
        typeof(ActorSpListenerComponent),
        typeof(ActorStateListenerComponent),
        typeof(AddHeroStatusListenerComponent),
        typeof(AngerSkillChgListenerComponent),
        typeof(AttackerGSSwitchListenerComponent),
        typeof(BattleGroundStateListenerComponent),
        typeof(BattleProcesListenerComponent),
        typeof(BattleStateListenerComponent),
        typeof(BuffAddNoticeListenerComponent),
        typeof(BuffDisappearNoticeListenerComponent),
        typeof(BuffManageListenerComponent),
        typeof(CityWallRemovedListenerComponent),
        typeof(DefenderGSSwitchListenerComponent),
        typeof(DelaySkillEffectListenerComponent),
        typeof(DodgeNoticeListenerComponent),
        typeof(DotChgListenerComponent),
        typeof(HealListenerComponent),
        typeof(HeroSkillStateListenerComponent),
        typeof(ImmuneNoticeListenerComponent),
        typeof(InformationListenerComponent),
        typeof(MoveCompleteListenerComponent),
        typeof(MoveTargetListenerComponent),
        typeof(PlayerSkillListenerComponent),
        typeof(PlayerSkillStateListenerComponent),
        typeof(PrepareStateListenerComponent),
        typeof(RecordRealNumberListenerComponent),
        typeof(ShieldChgListenerComponent),
        typeof(ShieldManageListenerComponent),
        typeof(SkillEffectListenerComponent),
        typeof(SkillListenerComponent),
        typeof(SkillReleaseSwitchListenerComponent),
        typeof(SLGBattle.ActorDeadComponent),
        typeof(SLGBattle.ActorHierarchyComponent),
        typeof(SLGBattle.ActorHp),
        typeof(SLGBattle.ActorInstanceComponent),
        typeof(SLGBattle.ActorOnPlaceMarkComponent),
        typeof(SLGBattle.ActorSp),
        typeof(SLGBattle.ActorStateComponent),
        typeof(SLGBattle.ActorTypeComponent),
        typeof(SLGBattle.AddHeroStatusComponent),
        typeof(SLGBattle.AIComponent),
        typeof(SLGBattle.AiEnableComponent),
        typeof(SLGBattle.AngerSkillChgComponent),
        typeof(SLGBattle.AttackerGSSwitchComponent),
        typeof(SLGBattle.AttacktargetComponent),
        typeof(SLGBattle.AutoFightComponent),
        typeof(SLGBattle.BattleComponent),
        typeof(SLGBattle.BattleGroundStateComponent),
        typeof(SLGBattle.BattleProcesComponent),
        typeof(SLGBattle.BattleStateComponent),
        typeof(SLGBattle.BuffAddNoticeComponent),
        typeof(SLGBattle.BuffDisappearNoticeComponent),
        typeof(SLGBattle.BuffManageComponent),
        typeof(SLGBattle.BuffPropertiesComponent),
        typeof(SLGBattle.BulletInstanceComponent),
        typeof(SLGBattle.CastSkillCommandComponent),
        typeof(SLGBattle.CityWallComponent),
        typeof(SLGBattle.CreateActorCommandComponent),
        typeof(SLGBattle.DefenderGSSwitchComponent),
        typeof(SLGBattle.DelaySkillEffectComponent),
        typeof(SLGBattle.DestroyCompleteComponent),
        typeof(SLGBattle.DirectionComponent),
        typeof(SLGBattle.DodgeNoticeComponent),
        typeof(SLGBattle.DotChgComponent),
        typeof(SLGBattle.DotManageComponent),
        typeof(SLGBattle.FightGlobalSkillComponent),
        typeof(SLGBattle.FightingComponent),
        typeof(SLGBattle.FollowComponent),
        typeof(SLGBattle.ForceAttackComponent),
        typeof(SLGBattle.HealComponent),
        typeof(SLGBattle.HeroSkillComponent),
        typeof(SLGBattle.HeroSkillStateComponent),
        typeof(SLGBattle.HPLimitComponent),
        typeof(SLGBattle.ImmuneNoticeComponent),
        typeof(SLGBattle.InformationComponent),
        typeof(SLGBattle.LoadActorsComponent),
        typeof(SLGBattle.LoadingComponent),
        typeof(SLGBattle.LoadLevelComponent),
        typeof(SLGBattle.MoveCompleteComponent),
        typeof(SLGBattle.MoveComponent),
        typeof(SLGBattle.MoverComponent),
        typeof(SLGBattle.MoveTargetComponent),
        typeof(SLGBattle.NeedDestroyComponent),
        typeof(SLGBattle.PlayerSkillCommandComponent),
        typeof(SLGBattle.PlayerSkillComponent),
        typeof(SLGBattle.PlayerSkillMessageComponent),
        typeof(SLGBattle.PlayerSkillStateComponent),
        typeof(SLGBattle.PositionComponent),
        typeof(SLGBattle.PrepareStateComponent),
        typeof(SLGBattle.RecordRealNumberComponent),
        typeof(SLGBattle.RVOMoveComponent),
        typeof(SLGBattle.ShieldChgComponent),
        typeof(SLGBattle.ShieldManageComponent),
        typeof(SLGBattle.SkillComponent),
        typeof(SLGBattle.SkillCooldownComponent),
        typeof(SLGBattle.SkillDamageAllInfoComponent),
        typeof(SLGBattle.SkillEffectComponent),
        typeof(SLGBattle.SkillInfo),
        typeof(SLGBattle.SkillReleaseSwitchComponent),
        typeof(SLGBattle.SoundManageComponent),
        typeof(SLGBattle.StatusDisappearComponent),
        typeof(SLGBattle.SubordinateComponent),
        typeof(SLGBattle.SummonerComponent),
        typeof(SLGBattle.TimeComponent),
        typeof(SLGBattle.ValocityComponent),
        typeof(SLGBattle.WoundComponent),
        typeof(SoundManageListenerComponent),
        typeof(StatusDisappearListenerComponent),
        typeof(ValocityListenerComponent),
        typeof(WoundListenerComponent),
        typeof(SLGBattle.BuildAreaComponent)
    };
}
