/*
 * Supplies one shared Entitas matcher per logic component, so systems and groups that filter
 * LogicEntity instances by a single component all get the same matcher object. Each named property
 * checks its private static field; on the first read it builds an all-of matcher over that
 * component's index from LogicComponentsLookup, attaches the lookup's component name table, stores
 * it and returns it. Later reads return the stored matcher. The fields are independent, so
 * properties can be read in any order and none relies on another having run first. The four static
 * methods at the end forward to Entitas to build combined matchers, and they cache nothing.
 */
using Entitas;

/// <summary>
/// Holds only static state and static members. Each backing field starts null. Once its property
/// has been read, the field keeps the same matcher for as long as the static storage lives, because
/// no member of this class clears or replaces a field after setting it.
/// </summary>
public sealed class LogicMatcher
{
    /// <summary>
    /// Backing fields for the matchers over listener components. Each stays null until its property
    /// is first read, then holds the single instance that every later read returns.
    /// </summary>
    static IMatcher<LogicEntity> _matcherActorDeadListener;
    static IMatcher<LogicEntity> _matcherActorHierarchyListener;
    static IMatcher<LogicEntity> _matcherActorHpListener;
    static IMatcher<LogicEntity> _matcherActorSpListener;
    static IMatcher<LogicEntity> _matcherActorStateListener;
    static IMatcher<LogicEntity> _matcherAddHeroStatusListener;
    static IMatcher<LogicEntity> _matcherAngerSkillChgListener;
    static IMatcher<LogicEntity> _matcherAttackerGSSwitchListener;
    static IMatcher<LogicEntity> _matcherBattleGroundStateListener;
    static IMatcher<LogicEntity> _matcherBattleProcesListener;
    static IMatcher<LogicEntity> _matcherBattleStateListener;
    static IMatcher<LogicEntity> _matcherBuffAddNoticeListener;
    static IMatcher<LogicEntity> _matcherBuffDisappearNoticeListener;
    static IMatcher<LogicEntity> _matcherBuffManageListener;
    static IMatcher<LogicEntity> _matcherCityWallRemovedListener;
    static IMatcher<LogicEntity> _matcherDefenderGSSwitchListener;
    static IMatcher<LogicEntity> _matcherDelaySkillEffectListener;
    static IMatcher<LogicEntity> _matcherDodgeNoticeListener;
    static IMatcher<LogicEntity> _matcherDotChgListener;
    static IMatcher<LogicEntity> _matcherHealListener;
    static IMatcher<LogicEntity> _matcherHeroSkillStateListener;
    static IMatcher<LogicEntity> _matcherImmuneNoticeListener;
    static IMatcher<LogicEntity> _matcherInformationListener;
    static IMatcher<LogicEntity> _matcherMoveCompleteListener;
    static IMatcher<LogicEntity> _matcherMoveTargetListener;
    static IMatcher<LogicEntity> _matcherPlayerSkillListener;
    static IMatcher<LogicEntity> _matcherPlayerSkillStateListener;
    static IMatcher<LogicEntity> _matcherPrepareStateListener;
    static IMatcher<LogicEntity> _matcherRecordRealNumberListener;
    static IMatcher<LogicEntity> _matcherShieldChgListener;
    static IMatcher<LogicEntity> _matcherShieldManageListener;
    static IMatcher<LogicEntity> _matcherSkillEffectListener;
    static IMatcher<LogicEntity> _matcherSkillListener;
    static IMatcher<LogicEntity> _matcherSkillReleaseSwitchListener;
    /// <summary>
    /// Backing fields for the matchers over the non-listener components, filled lazily in the same
    /// way. A field and its property share the component's name, so the ActorHp matcher lives in
    /// _matcherActorHp.
    /// </summary>
    static IMatcher<LogicEntity> _matcherActorDead;
    static IMatcher<LogicEntity> _matcherActorHierarchy;
    static IMatcher<LogicEntity> _matcherActorHp;
    static IMatcher<LogicEntity> _matcherActorInstance;
    static IMatcher<LogicEntity> _matcherActorOnPlaceMark;
    static IMatcher<LogicEntity> _matcherActorSp;
    static IMatcher<LogicEntity> _matcherActorState;
    static IMatcher<LogicEntity> _matcherActorType;
    static IMatcher<LogicEntity> _matcherAddHeroStatus;
    static IMatcher<LogicEntity> _matcherAI;
    static IMatcher<LogicEntity> _matcherAiEnable;
    static IMatcher<LogicEntity> _matcherAngerSkillChg;
    static IMatcher<LogicEntity> _matcherAttackerGSSwitch;
    static IMatcher<LogicEntity> _matcherAttacktarget;
    static IMatcher<LogicEntity> _matcherAutoFight;
    static IMatcher<LogicEntity> _matcherBattle;
    static IMatcher<LogicEntity> _matcherBattleGroundState;
    static IMatcher<LogicEntity> _matcherBattleProces;
    static IMatcher<LogicEntity> _matcherBattleState;
    static IMatcher<LogicEntity> _matcherBuffAddNotice;
    static IMatcher<LogicEntity> _matcherBuffDisappearNotice;
    static IMatcher<LogicEntity> _matcherBuffManage;
    static IMatcher<LogicEntity> _matcherBuffProperties;
    static IMatcher<LogicEntity> _matcherBuildArea;
    static IMatcher<LogicEntity> _matcherBulletInstance;
    static IMatcher<LogicEntity> _matcherCastSkillCommand;
    static IMatcher<LogicEntity> _matcherCityWall;
    static IMatcher<LogicEntity> _matcherCreateActorCommand;
    static IMatcher<LogicEntity> _matcherDefenderGSSwitch;
    static IMatcher<LogicEntity> _matcherDelaySkillEffect;
    static IMatcher<LogicEntity> _matcherDestroyComplete;
    static IMatcher<LogicEntity> _matcherDirection;
    static IMatcher<LogicEntity> _matcherDodgeNotice;
    static IMatcher<LogicEntity> _matcherDotChg;
    static IMatcher<LogicEntity> _matcherDotManage;
    static IMatcher<LogicEntity> _matcherFightGlobalSkill;
    static IMatcher<LogicEntity> _matcherFighting;
    static IMatcher<LogicEntity> _matcherFollow;
    static IMatcher<LogicEntity> _matcherForceAttack;
    static IMatcher<LogicEntity> _matcherHeal;
    static IMatcher<LogicEntity> _matcherHeroSkill;
    static IMatcher<LogicEntity> _matcherHeroSkillState;
    static IMatcher<LogicEntity> _matcherHPLimit;
    static IMatcher<LogicEntity> _matcherImmuneNotice;
    static IMatcher<LogicEntity> _matcherInformation;
    static IMatcher<LogicEntity> _matcherLoadActors;
    static IMatcher<LogicEntity> _matcherLoading;
    static IMatcher<LogicEntity> _matcherLoadLevel;
    static IMatcher<LogicEntity> _matcherMoveComplete;
    static IMatcher<LogicEntity> _matcherMove;
    static IMatcher<LogicEntity> _matcherMover;
    static IMatcher<LogicEntity> _matcherMoveTarget;
    static IMatcher<LogicEntity> _matcherNeedDestroy;
    static IMatcher<LogicEntity> _matcherPlayerSkillCommand;
    static IMatcher<LogicEntity> _matcherPlayerSkill;
    static IMatcher<LogicEntity> _matcherPlayerSkillMessage;
    static IMatcher<LogicEntity> _matcherPlayerSkillState;
    static IMatcher<LogicEntity> _matcherPosition;
    static IMatcher<LogicEntity> _matcherPrepareState;
    static IMatcher<LogicEntity> _matcherRecordRealNumber;
    static IMatcher<LogicEntity> _matcherRVOMove;
    static IMatcher<LogicEntity> _matcherShieldChg;
    static IMatcher<LogicEntity> _matcherShieldManage;
    static IMatcher<LogicEntity> _matcherSkill;
    static IMatcher<LogicEntity> _matcherSkillCooldown;
    static IMatcher<LogicEntity> _matcherSkillDamageAllInfo;
    static IMatcher<LogicEntity> _matcherSkillEffect;
    static IMatcher<LogicEntity> _matcherSkillInfo;
    static IMatcher<LogicEntity> _matcherSkillReleaseSwitch;
    static IMatcher<LogicEntity> _matcherSoundManage;
    static IMatcher<LogicEntity> _matcherStatusDisappear;
    static IMatcher<LogicEntity> _matcherSubordinate;
    static IMatcher<LogicEntity> _matcherSummoner;
    static IMatcher<LogicEntity> _matcherTime;
    static IMatcher<LogicEntity> _matcherValocity;
    static IMatcher<LogicEntity> _matcherWound;
    /// <summary>
    /// Four more listener-component fields, declared after the main block. They behave like the
    /// listener fields above and are read only by the four properties at the end of the class.
    /// </summary>
    static IMatcher<LogicEntity> _matcherSoundManageListener;
    static IMatcher<LogicEntity> _matcherStatusDisappearListener;
    static IMatcher<LogicEntity> _matcherValocityListener;
    static IMatcher<LogicEntity> _matcherWoundListener;

    /// <summary>
    /// Matches entities that have the component at index LogicComponentsLookup.ActorDeadListener.
    /// It does not test ActorDead itself: an entity with ActorDead but without this listener
    /// component falls outside this matcher, and the reverse also holds.
    /// </summary>
    public static IMatcher<LogicEntity> ActorDeadListener
    {
        get
        {
            // On the first read the field is null and the matcher is built. Every later read skips
            // this block, so the Entitas construction cost is paid once per component, not on each
            // access.
            if (_matcherActorDeadListener == null)
            {
                // Passing a single index makes an all-of matcher whose only requirement is that
                // one component. AllOf returns an interface type, so the cast to the concrete
                // Matcher class is what gives access to the componentNames field written on the
                // next line.
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorDeadListener);
                // With the name table attached, the matcher can describe itself by component name
                // instead of a bare integer index. Entitas also copies these names over when such
                // matchers are combined through the matcher-taking AllOf and AnyOf overloads at
                // the end of this class.
                matcher.componentNames = LogicComponentsLookup.componentNames;
                // The field is written only after the names are set, so the first reader and all
                // later readers get a matcher that is already fully configured.
                _matcherActorDeadListener = matcher;
            }

            // Returns the stored instance, so repeated reads give back the same reference.
            // Anything that keys a dictionary on the matcher, or compares matchers by reference,
            // sees one value per component.
            return _matcherActorDeadListener;
        }
    }

    /// <summary>
    /// Every lookup value passed in these getters is a plain int. Pointing this getter at the wrong
    /// LogicComponentsLookup entry would still compile, yet it would silently change which entities
    /// its users get; the index here must stay LogicComponentsLookup.ActorHierarchyListener.
    /// </summary>
    public static IMatcher<LogicEntity> ActorHierarchyListener
    {
        get
        {
            if (_matcherActorHierarchyListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHierarchyListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHierarchyListener = matcher;
            }

            return _matcherActorHierarchyListener;
        }
    }

    /// <summary>
    /// The backing field, the index and the property name must all agree. If a copied block keeps
    /// one of the three from its source, two properties can end up sharing a field or testing the
    /// same component.
    /// </summary>
    public static IMatcher<LogicEntity> ActorHpListener
    {
        get
        {
            if (_matcherActorHpListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHpListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHpListener = matcher;
            }

            return _matcherActorHpListener;
        }
    }

    /// <summary>
    /// Why each getter needs its own field: suppose this getter tested and stored
    /// _matcherActorHpListener. Reading ActorHpListener first would store that matcher, and this
    /// property would then return the ActorHp listener matcher and never build its own.
    /// </summary>
    public static IMatcher<LogicEntity> ActorSpListener
    {
        get
        {
            if (_matcherActorSpListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorSpListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorSpListener = matcher;
            }

            return _matcherActorSpListener;
        }
    }

    /// <summary>
    /// The only side effect of reading this property happens on the first read, when it assigns
    /// _matcherActorStateListener. Every later read is a null check and a field load.
    /// </summary>
    public static IMatcher<LogicEntity> ActorStateListener
    {
        get
        {
            if (_matcherActorStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorStateListener = matcher;
            }

            return _matcherActorStateListener;
        }
    }

    /// <summary>
    /// Only the listener index is tested here; whether the entity also carries AddHeroStatus is not
    /// checked. A system that needs both components must join this matcher with AddHeroStatus
    /// through the AllOf overload below.
    /// </summary>
    public static IMatcher<LogicEntity> AddHeroStatusListener
    {
        get
        {
            if (_matcherAddHeroStatusListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AddHeroStatusListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAddHeroStatusListener = matcher;
            }

            return _matcherAddHeroStatusListener;
        }
    }

    /// <summary>
    /// Matching is by presence only. An all-of matcher over one index checks whether the component
    /// exists on the entity, not any value stored in it, so changing the component's data does not
    /// by itself change which entities match.
    /// </summary>
    public static IMatcher<LogicEntity> AngerSkillChgListener
    {
        get
        {
            if (_matcherAngerSkillChgListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AngerSkillChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAngerSkillChgListener = matcher;
            }

            return _matcherAngerSkillChgListener;
        }
    }

    /// <summary>
    /// An entity that carries both this listener component and the DefenderGSSwitchListener one
    /// matches both properties. The two indices are distinct, and neither matcher excludes the
    /// other.
    /// </summary>
    public static IMatcher<LogicEntity> AttackerGSSwitchListener
    {
        get
        {
            if (_matcherAttackerGSSwitchListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AttackerGSSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttackerGSSwitchListener = matcher;
            }

            return _matcherAttackerGSSwitchListener;
        }
    }

    /// <summary>
    /// Independent of BattleStateListener further down: each property reads its own index, so an
    /// entity may satisfy one, both or neither.
    /// </summary>
    public static IMatcher<LogicEntity> BattleGroundStateListener
    {
        get
        {
            if (_matcherBattleGroundStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleGroundStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleGroundStateListener = matcher;
            }

            return _matcherBattleGroundStateListener;
        }
    }

    /// <summary>
    /// The spelling BattleProces must stay identical to the LogicComponentsLookup member it reads.
    /// The compiler catches a mismatch on the lookup side, but renaming the property alone changes
    /// only what its callers must write.
    /// </summary>
    public static IMatcher<LogicEntity> BattleProcesListener
    {
        get
        {
            if (_matcherBattleProcesListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleProcesListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleProcesListener = matcher;
            }

            return _matcherBattleProcesListener;
        }
    }

    /// <summary>
    /// Reading this property never touches BattleState or its backing field; each listener and
    /// component property fills only its own field.
    /// </summary>
    public static IMatcher<LogicEntity> BattleStateListener
    {
        get
        {
            if (_matcherBattleStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleStateListener = matcher;
            }

            return _matcherBattleStateListener;
        }
    }

    /// <summary>
    /// Built over one index, this matcher requires nothing beyond the BuffAddNoticeListener
    /// component. An entity that also holds BuffAddNotice or BuffManage still matches, because
    /// all-of matchers ignore extra components.
    /// </summary>
    public static IMatcher<LogicEntity> BuffAddNoticeListener
    {
        get
        {
            if (_matcherBuffAddNoticeListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffAddNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffAddNoticeListener = matcher;
            }

            return _matcherBuffAddNoticeListener;
        }
    }

    /// <summary>
    /// This field is separate from _matcherBuffDisappearNotice, so reading this listener matcher
    /// leaves the plain BuffDisappearNotice matcher unbuilt until its own property is read.
    /// </summary>
    public static IMatcher<LogicEntity> BuffDisappearNoticeListener
    {
        get
        {
            if (_matcherBuffDisappearNoticeListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffDisappearNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffDisappearNoticeListener = matcher;
            }

            return _matcherBuffDisappearNoticeListener;
        }
    }

    public static IMatcher<LogicEntity> BuffManageListener
    {
        get
        {
            if (_matcherBuffManageListener == null)
            {
                // Every matcher in this class gets the same componentNames table, so the name
                // shown for any index comes from one place, LogicComponentsLookup, rather than
                // from each getter.
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffManageListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffManageListener = matcher;
            }

            return _matcherBuffManageListener;
        }
    }

    /// <summary>
    /// Its index is LogicComponentsLookup.CityWallRemovedListener. The CityWall property further
    /// down uses its own index, so the two match entities independently.
    /// </summary>
    public static IMatcher<LogicEntity> CityWallRemovedListener
    {
        get
        {
            if (_matcherCityWallRemovedListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CityWallRemovedListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCityWallRemovedListener = matcher;
            }

            return _matcherCityWallRemovedListener;
        }
    }

    /// <summary>
    /// Tests only the DefenderGSSwitchListener index. Joining it with AttackerGSSwitchListener
    /// through AnyOf gives the entities that have either listener component.
    /// </summary>
    public static IMatcher<LogicEntity> DefenderGSSwitchListener
    {
        get
        {
            if (_matcherDefenderGSSwitchListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DefenderGSSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDefenderGSSwitchListener = matcher;
            }

            return _matcherDefenderGSSwitchListener;
        }
    }

    /// <summary>
    /// The value of LogicComponentsLookup.componentNames is read once, when the matcher is first
    /// built. If that member were reassigned later, matchers built earlier would keep the old
    /// value, because nothing here refreshes it.
    /// </summary>
    public static IMatcher<LogicEntity> DelaySkillEffectListener
    {
        get
        {
            if (_matcherDelaySkillEffectListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DelaySkillEffectListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDelaySkillEffectListener = matcher;
            }

            return _matcherDelaySkillEffectListener;
        }
    }

    public static IMatcher<LogicEntity> DodgeNoticeListener
    {
        get
        {
            if (_matcherDodgeNoticeListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DodgeNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                // The field is assigned as the last step. If AllOf or the cast throws, the field
                // stays null and the next read starts the build again from the top.
                _matcherDodgeNoticeListener = matcher;
            }

            return _matcherDodgeNoticeListener;
        }
    }

    /// <summary>
    /// Matched through its own index, not through DotChg or DotManage; the three Dot-named
    /// properties each test a different component.
    /// </summary>
    public static IMatcher<LogicEntity> DotChgListener
    {
        get
        {
            if (_matcherDotChgListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotChgListener = matcher;
            }

            return _matcherDotChgListener;
        }
    }

    /// <summary>
    /// Callers receive the interface IMatcher&lt;LogicEntity&gt;. The concrete Matcher type and its
    /// componentNames field stay hidden from them, even though this getter needed the cast to set
    /// that field.
    /// </summary>
    public static IMatcher<LogicEntity> HealListener
    {
        get
        {
            if (_matcherHealListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HealListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHealListener = matcher;
            }

            return _matcherHealListener;
        }
    }

    /// <summary>
    /// Distinct from HeroSkill and HeroSkillState further down. An entity holding only
    /// HeroSkillState does not satisfy this listener matcher.
    /// </summary>
    public static IMatcher<LogicEntity> HeroSkillStateListener
    {
        get
        {
            if (_matcherHeroSkillStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkillStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkillStateListener = matcher;
            }

            return _matcherHeroSkillStateListener;
        }
    }

    public static IMatcher<LogicEntity> ImmuneNoticeListener
    {
        get
        {
            // A null field is the only sign that the matcher is not yet built. No flag is kept,
            // and nothing in this class sets a field back to null, so after a successful build
            // this test is always false.
            if (_matcherImmuneNoticeListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ImmuneNoticeListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherImmuneNoticeListener = matcher;
            }

            return _matcherImmuneNoticeListener;
        }
    }

    /// <summary>
    /// Same lazy build, keyed on LogicComponentsLookup.InformationListener. The matcher is only
    /// created if something reads this property.
    /// </summary>
    public static IMatcher<LogicEntity> InformationListener
    {
        get
        {
            if (_matcherInformationListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.InformationListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherInformationListener = matcher;
            }

            return _matcherInformationListener;
        }
    }

    /// <summary>
    /// Separate from MoveTargetListener just below. An entity with both listener components appears
    /// in groups built from either matcher.
    /// </summary>
    public static IMatcher<LogicEntity> MoveCompleteListener
    {
        get
        {
            if (_matcherMoveCompleteListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveCompleteListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveCompleteListener = matcher;
            }

            return _matcherMoveCompleteListener;
        }
    }

    /// <summary>
    /// Tests only LogicComponentsLookup.MoveTargetListener. Which entities hold that component is
    /// decided outside this class; the matcher simply reflects it.
    /// </summary>
    public static IMatcher<LogicEntity> MoveTargetListener
    {
        get
        {
            if (_matcherMoveTargetListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveTargetListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveTargetListener = matcher;
            }

            return _matcherMoveTargetListener;
        }
    }

    /// <summary>
    /// Distinct from PlayerSkillStateListener and from the PlayerSkill component matcher. Each of
    /// the three tests its own index and has its own backing field.
    /// </summary>
    public static IMatcher<LogicEntity> PlayerSkillListener
    {
        get
        {
            if (_matcherPlayerSkillListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillListener = matcher;
            }

            return _matcherPlayerSkillListener;
        }
    }

    /// <summary>
    /// Reading this listener property leaves the PlayerSkillState matcher unbuilt; only its own
    /// field is written.
    /// </summary>
    public static IMatcher<LogicEntity> PlayerSkillStateListener
    {
        get
        {
            if (_matcherPlayerSkillStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillStateListener = matcher;
            }

            return _matcherPlayerSkillStateListener;
        }
    }

    /// <summary>
    /// Reading PrepareStateListener before or after PrepareState gives the same result for both,
    /// since neither getter reads the other's field.
    /// </summary>
    public static IMatcher<LogicEntity> PrepareStateListener
    {
        get
        {
            if (_matcherPrepareStateListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PrepareStateListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPrepareStateListener = matcher;
            }

            return _matcherPrepareStateListener;
        }
    }

    /// <summary>
    /// Presence-only test on LogicComponentsLookup.RecordRealNumberListener; whatever value the
    /// component holds plays no part in matching.
    /// </summary>
    public static IMatcher<LogicEntity> RecordRealNumberListener
    {
        get
        {
            if (_matcherRecordRealNumberListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RecordRealNumberListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRecordRealNumberListener = matcher;
            }

            return _matcherRecordRealNumberListener;
        }
    }

    /// <summary>
    /// One of two Shield-named listener matchers. This one tests ShieldChgListener, and
    /// ShieldManageListener below tests a different index.
    /// </summary>
    public static IMatcher<LogicEntity> ShieldChgListener
    {
        get
        {
            if (_matcherShieldChgListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldChgListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldChgListener = matcher;
            }

            return _matcherShieldChgListener;
        }
    }

    /// <summary>
    /// To require both shield listener components, join this property and ShieldChgListener through
    /// the matcher-taking AllOf overload below; each carries exactly one index, which that overload
    /// needs.
    /// </summary>
    public static IMatcher<LogicEntity> ShieldManageListener
    {
        get
        {
            if (_matcherShieldManageListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldManageListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldManageListener = matcher;
            }

            return _matcherShieldManageListener;
        }
    }

    /// <summary>
    /// Tests the SkillEffectListener index only. An entity with SkillListener but not
    /// SkillEffectListener is not matched here.
    /// </summary>
    public static IMatcher<LogicEntity> SkillEffectListener
    {
        get
        {
            if (_matcherSkillEffectListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillEffectListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillEffectListener = matcher;
            }

            return _matcherSkillEffectListener;
        }
    }

    /// <summary>
    /// The broadest-sounding Skill listener name still tests a single index,
    /// LogicComponentsLookup.SkillListener. It does not cover the other Skill-named listener
    /// components.
    /// </summary>
    public static IMatcher<LogicEntity> SkillListener
    {
        get
        {
            if (_matcherSkillListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillListener = matcher;
            }

            return _matcherSkillListener;
        }
    }

    /// <summary>
    /// The last listener property of the main block. The component matchers follow, and four more
    /// listener properties sit at the end of the class.
    /// </summary>
    public static IMatcher<LogicEntity> SkillReleaseSwitchListener
    {
        get
        {
            if (_matcherSkillReleaseSwitchListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillReleaseSwitchListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillReleaseSwitchListener = matcher;
            }

            return _matcherSkillReleaseSwitchListener;
        }
    }

    /// <summary>
    /// Requires only the ActorDead component. LogicMatcher.AllOf(LogicMatcher.ActorDead,
    /// LogicMatcher.ActorDeadListener) gives the entities that hold both this and its listener
    /// component.
    /// </summary>
    public static IMatcher<LogicEntity> ActorDead
    {
        get
        {
            if (_matcherActorDead == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorDead);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorDead = matcher;
            }

            return _matcherActorDead;
        }
    }

    /// <summary>
    /// Distinct index from ActorHierarchyListener. An entity can gain this component without
    /// gaining the listener one, and then it matches only this property.
    /// </summary>
    public static IMatcher<LogicEntity> ActorHierarchy
    {
        get
        {
            if (_matcherActorHierarchy == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHierarchy);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHierarchy = matcher;
            }

            return _matcherActorHierarchy;
        }
    }

    /// <summary>
    /// Separate from HPLimit further down. An entity with HPLimit but no ActorHp is not matched
    /// here, and the reverse also holds.
    /// </summary>
    public static IMatcher<LogicEntity> ActorHp
    {
        get
        {
            if (_matcherActorHp == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorHp);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorHp = matcher;
            }

            return _matcherActorHp;
        }
    }

    /// <summary>
    /// Tests LogicComponentsLookup.ActorInstance. BulletInstance is a different index, so the two
    /// matchers cover separate sets unless an entity carries both components.
    /// </summary>
    public static IMatcher<LogicEntity> ActorInstance
    {
        get
        {
            if (_matcherActorInstance == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorInstance);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorInstance = matcher;
            }

            return _matcherActorInstance;
        }
    }

    /// <summary>
    /// Same lazy build as the rest, keyed on LogicComponentsLookup.ActorOnPlaceMark.
    /// </summary>
    public static IMatcher<LogicEntity> ActorOnPlaceMark
    {
        get
        {
            if (_matcherActorOnPlaceMark == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorOnPlaceMark);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorOnPlaceMark = matcher;
            }

            return _matcherActorOnPlaceMark;
        }
    }

    /// <summary>
    /// Distinct from ActorHp. Joining them with AllOf requires both components; joining them with
    /// AnyOf accepts entities that have either one.
    /// </summary>
    public static IMatcher<LogicEntity> ActorSp
    {
        get
        {
            if (_matcherActorSp == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorSp);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorSp = matcher;
            }

            return _matcherActorSp;
        }
    }

    /// <summary>
    /// Tests ActorState, not BattleState or PrepareState; each state-named property has its own
    /// index and field.
    /// </summary>
    public static IMatcher<LogicEntity> ActorState
    {
        get
        {
            if (_matcherActorState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorState = matcher;
            }

            return _matcherActorState;
        }
    }

    /// <summary>
    /// Presence test only. This matcher cannot pick entities by the value held in ActorType, so
    /// selecting one particular type has to happen after the matching entities are gathered.
    /// </summary>
    public static IMatcher<LogicEntity> ActorType
    {
        get
        {
            if (_matcherActorType == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ActorType);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherActorType = matcher;
            }

            return _matcherActorType;
        }
    }

    /// <summary>
    /// Pairs with AddHeroStatusListener near the top of the class. Reading one leaves the other's
    /// field untouched.
    /// </summary>
    public static IMatcher<LogicEntity> AddHeroStatus
    {
        get
        {
            if (_matcherAddHeroStatus == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AddHeroStatus);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAddHeroStatus = matcher;
            }

            return _matcherAddHeroStatus;
        }
    }

    /// <summary>
    /// AI and AiEnable below test different indices, so an entity with the AI component alone does
    /// not satisfy AiEnable.
    /// </summary>
    public static IMatcher<LogicEntity> AI
    {
        get
        {
            if (_matcherAI == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AI);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAI = matcher;
            }

            return _matcherAI;
        }
    }

    /// <summary>
    /// Combining this with AI through AllOf gives the entities that have both components; this
    /// matcher alone requires only AiEnable.
    /// </summary>
    public static IMatcher<LogicEntity> AiEnable
    {
        get
        {
            if (_matcherAiEnable == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AiEnable);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAiEnable = matcher;
            }

            return _matcherAiEnable;
        }
    }

    /// <summary>
    /// Keyed on LogicComponentsLookup.AngerSkillChg. The listener variant near the top uses a
    /// different index.
    /// </summary>
    public static IMatcher<LogicEntity> AngerSkillChg
    {
        get
        {
            if (_matcherAngerSkillChg == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AngerSkillChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAngerSkillChg = matcher;
            }

            return _matcherAngerSkillChg;
        }
    }

    /// <summary>
    /// Shares nothing with DefenderGSSwitch except the build pattern. The indices and fields are
    /// separate.
    /// </summary>
    public static IMatcher<LogicEntity> AttackerGSSwitch
    {
        get
        {
            if (_matcherAttackerGSSwitch == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AttackerGSSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttackerGSSwitch = matcher;
            }

            return _matcherAttackerGSSwitch;
        }
    }

    /// <summary>
    /// The name Attacktarget must match the lookup member exactly as spelled. Renaming the property
    /// alone would change its callers' code but not the component it tests.
    /// </summary>
    public static IMatcher<LogicEntity> Attacktarget
    {
        get
        {
            if (_matcherAttacktarget == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Attacktarget);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAttacktarget = matcher;
            }

            return _matcherAttacktarget;
        }
    }

    /// <summary>
    /// Built only when first read. Until then _matcherAutoFight stays null and no Entitas matcher
    /// exists for this component.
    /// </summary>
    public static IMatcher<LogicEntity> AutoFight
    {
        get
        {
            if (_matcherAutoFight == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.AutoFight);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherAutoFight = matcher;
            }

            return _matcherAutoFight;
        }
    }

    /// <summary>
    /// Tests only the Battle index. Entities that hold BattleState or BattleProces without Battle
    /// are not matched.
    /// </summary>
    public static IMatcher<LogicEntity> Battle
    {
        get
        {
            if (_matcherBattle == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Battle);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattle = matcher;
            }

            return _matcherBattle;
        }
    }

    public static IMatcher<LogicEntity> BattleGroundState
    {
        get
        {
            if (_matcherBattleGroundState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleGroundState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleGroundState = matcher;
            }

            return _matcherBattleGroundState;
        }
    }

    /// <summary>
    /// Spelled BattleProces to match its lookup member; it has its own field, independent of
    /// BattleProcesListener.
    /// </summary>
    public static IMatcher<LogicEntity> BattleProces
    {
        get
        {
            if (_matcherBattleProces == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleProces);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleProces = matcher;
            }

            return _matcherBattleProces;
        }
    }

    public static IMatcher<LogicEntity> BattleState
    {
        get
        {
            if (_matcherBattleState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BattleState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBattleState = matcher;
            }

            return _matcherBattleState;
        }
    }

    /// <summary>
    /// Distinct from BuffAddNoticeListener. A system watching both would combine the two matchers
    /// through AllOf or AnyOf, depending on whether it needs both or either.
    /// </summary>
    public static IMatcher<LogicEntity> BuffAddNotice
    {
        get
        {
            if (_matcherBuffAddNotice == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffAddNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffAddNotice = matcher;
            }

            return _matcherBuffAddNotice;
        }
    }

    public static IMatcher<LogicEntity> BuffDisappearNotice
    {
        get
        {
            if (_matcherBuffDisappearNotice == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffDisappearNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffDisappearNotice = matcher;
            }

            return _matcherBuffDisappearNotice;
        }
    }

    public static IMatcher<LogicEntity> BuffManage
    {
        get
        {
            if (_matcherBuffManage == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffManage = matcher;
            }

            return _matcherBuffManage;
        }
    }

    /// <summary>
    /// Tests LogicComponentsLookup.BuffProperties, an index separate from BuffManage and from the
    /// Buff notice components.
    /// </summary>
    public static IMatcher<LogicEntity> BuffProperties
    {
        get
        {
            if (_matcherBuffProperties == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuffProperties);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuffProperties = matcher;
            }

            return _matcherBuffProperties;
        }
    }

    public static IMatcher<LogicEntity> BuildArea
    {
        get
        {
            if (_matcherBuildArea == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BuildArea);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBuildArea = matcher;
            }

            return _matcherBuildArea;
        }
    }

    /// <summary>
    /// Separate from ActorInstance. AnyOf(ActorInstance, BulletInstance) would collect entities
    /// that have either component.
    /// </summary>
    public static IMatcher<LogicEntity> BulletInstance
    {
        get
        {
            if (_matcherBulletInstance == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.BulletInstance);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherBulletInstance = matcher;
            }

            return _matcherBulletInstance;
        }
    }

    /// <summary>
    /// Keyed on LogicComponentsLookup.CastSkillCommand. CreateActorCommand and PlayerSkillCommand
    /// are separate indices with their own properties.
    /// </summary>
    public static IMatcher<LogicEntity> CastSkillCommand
    {
        get
        {
            if (_matcherCastSkillCommand == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CastSkillCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCastSkillCommand = matcher;
            }

            return _matcherCastSkillCommand;
        }
    }

    /// <summary>
    /// Tests the CityWall component only, not the CityWallRemovedListener component near the top.
    /// </summary>
    public static IMatcher<LogicEntity> CityWall
    {
        get
        {
            if (_matcherCityWall == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CityWall);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCityWall = matcher;
            }

            return _matcherCityWall;
        }
    }

    public static IMatcher<LogicEntity> CreateActorCommand
    {
        get
        {
            if (_matcherCreateActorCommand == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.CreateActorCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherCreateActorCommand = matcher;
            }

            return _matcherCreateActorCommand;
        }
    }

    /// <summary>
    /// Mirrors AttackerGSSwitch with its own index and field.
    /// </summary>
    public static IMatcher<LogicEntity> DefenderGSSwitch
    {
        get
        {
            if (_matcherDefenderGSSwitch == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DefenderGSSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDefenderGSSwitch = matcher;
            }

            return _matcherDefenderGSSwitch;
        }
    }

    public static IMatcher<LogicEntity> DelaySkillEffect
    {
        get
        {
            if (_matcherDelaySkillEffect == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DelaySkillEffect);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDelaySkillEffect = matcher;
            }

            return _matcherDelaySkillEffect;
        }
    }

    /// <summary>
    /// Separate from NeedDestroy. An entity with NeedDestroy but no DestroyComplete is outside this
    /// matcher.
    /// </summary>
    public static IMatcher<LogicEntity> DestroyComplete
    {
        get
        {
            if (_matcherDestroyComplete == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DestroyComplete);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDestroyComplete = matcher;
            }

            return _matcherDestroyComplete;
        }
    }

    /// <summary>
    /// Presence test on Direction. The direction value itself is not consulted when matching.
    /// </summary>
    public static IMatcher<LogicEntity> Direction
    {
        get
        {
            if (_matcherDirection == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Direction);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDirection = matcher;
            }

            return _matcherDirection;
        }
    }

    public static IMatcher<LogicEntity> DodgeNotice
    {
        get
        {
            if (_matcherDodgeNotice == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DodgeNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDodgeNotice = matcher;
            }

            return _matcherDodgeNotice;
        }
    }

    /// <summary>
    /// Tests DotChg and not DotManage. Both can be required together with
    /// AllOf(LogicMatcher.DotChg, LogicMatcher.DotManage).
    /// </summary>
    public static IMatcher<LogicEntity> DotChg
    {
        get
        {
            if (_matcherDotChg == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotChg = matcher;
            }

            return _matcherDotChg;
        }
    }

    public static IMatcher<LogicEntity> DotManage
    {
        get
        {
            if (_matcherDotManage == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.DotManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherDotManage = matcher;
            }

            return _matcherDotManage;
        }
    }

    public static IMatcher<LogicEntity> FightGlobalSkill
    {
        get
        {
            if (_matcherFightGlobalSkill == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.FightGlobalSkill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFightGlobalSkill = matcher;
            }

            return _matcherFightGlobalSkill;
        }
    }

    /// <summary>
    /// Fighting and FightGlobalSkill above test different indices; holding one does not satisfy the
    /// other.
    /// </summary>
    public static IMatcher<LogicEntity> Fighting
    {
        get
        {
            if (_matcherFighting == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Fighting);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFighting = matcher;
            }

            return _matcherFighting;
        }
    }

    public static IMatcher<LogicEntity> Follow
    {
        get
        {
            if (_matcherFollow == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Follow);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherFollow = matcher;
            }

            return _matcherFollow;
        }
    }

    /// <summary>
    /// Keyed on LogicComponentsLookup.ForceAttack, independent of Attacktarget and AutoFight.
    /// </summary>
    public static IMatcher<LogicEntity> ForceAttack
    {
        get
        {
            if (_matcherForceAttack == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ForceAttack);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherForceAttack = matcher;
            }

            return _matcherForceAttack;
        }
    }

    /// <summary>
    /// Heal and Wound, further down, test distinct indices. AnyOf over the two accepts an entity
    /// that has only Wound.
    /// </summary>
    public static IMatcher<LogicEntity> Heal
    {
        get
        {
            if (_matcherHeal == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Heal);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeal = matcher;
            }

            return _matcherHeal;
        }
    }

    public static IMatcher<LogicEntity> HeroSkill
    {
        get
        {
            if (_matcherHeroSkill == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkill = matcher;
            }

            return _matcherHeroSkill;
        }
    }

    public static IMatcher<LogicEntity> HeroSkillState
    {
        get
        {
            if (_matcherHeroSkillState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HeroSkillState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHeroSkillState = matcher;
            }

            return _matcherHeroSkillState;
        }
    }

    /// <summary>
    /// The HP in this name and the Hp in ActorHp belong to different lookup members. Each property
    /// must name its member exactly.
    /// </summary>
    public static IMatcher<LogicEntity> HPLimit
    {
        get
        {
            if (_matcherHPLimit == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.HPLimit);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherHPLimit = matcher;
            }

            return _matcherHPLimit;
        }
    }

    public static IMatcher<LogicEntity> ImmuneNotice
    {
        get
        {
            if (_matcherImmuneNotice == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ImmuneNotice);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherImmuneNotice = matcher;
            }

            return _matcherImmuneNotice;
        }
    }

    public static IMatcher<LogicEntity> Information
    {
        get
        {
            if (_matcherInformation == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Information);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherInformation = matcher;
            }

            return _matcherInformation;
        }
    }

    /// <summary>
    /// LoadActors, Loading and LoadLevel each test their own index; none of the three implies the
    /// others.
    /// </summary>
    public static IMatcher<LogicEntity> LoadActors
    {
        get
        {
            if (_matcherLoadActors == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.LoadActors);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoadActors = matcher;
            }

            return _matcherLoadActors;
        }
    }

    public static IMatcher<LogicEntity> Loading
    {
        get
        {
            if (_matcherLoading == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Loading);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoading = matcher;
            }

            return _matcherLoading;
        }
    }

    public static IMatcher<LogicEntity> LoadLevel
    {
        get
        {
            if (_matcherLoadLevel == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.LoadLevel);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherLoadLevel = matcher;
            }

            return _matcherLoadLevel;
        }
    }

    public static IMatcher<LogicEntity> MoveComplete
    {
        get
        {
            if (_matcherMoveComplete == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveComplete);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveComplete = matcher;
            }

            return _matcherMoveComplete;
        }
    }

    /// <summary>
    /// Move, Mover, MoveTarget and MoveComplete are four separate components with four separate
    /// matchers. Holding one does not make an entity match the others.
    /// </summary>
    public static IMatcher<LogicEntity> Move
    {
        get
        {
            if (_matcherMove == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Move);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMove = matcher;
            }

            return _matcherMove;
        }
    }

    public static IMatcher<LogicEntity> Mover
    {
        get
        {
            if (_matcherMover == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Mover);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMover = matcher;
            }

            return _matcherMover;
        }
    }

    public static IMatcher<LogicEntity> MoveTarget
    {
        get
        {
            if (_matcherMoveTarget == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.MoveTarget);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherMoveTarget = matcher;
            }

            return _matcherMoveTarget;
        }
    }

    /// <summary>
    /// A common use is exclusion through chaining, for example
    /// LogicMatcher.AllOf(LogicMatcher.Position).NoneOf(LogicMatcher.NeedDestroy), which keeps
    /// entities that have Position and lack NeedDestroy.
    /// </summary>
    public static IMatcher<LogicEntity> NeedDestroy
    {
        get
        {
            if (_matcherNeedDestroy == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.NeedDestroy);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherNeedDestroy = matcher;
            }

            return _matcherNeedDestroy;
        }
    }

    public static IMatcher<LogicEntity> PlayerSkillCommand
    {
        get
        {
            if (_matcherPlayerSkillCommand == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillCommand);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillCommand = matcher;
            }

            return _matcherPlayerSkillCommand;
        }
    }

    public static IMatcher<LogicEntity> PlayerSkill
    {
        get
        {
            if (_matcherPlayerSkill == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkill = matcher;
            }

            return _matcherPlayerSkill;
        }
    }

    /// <summary>
    /// Separate from PlayerSkillCommand and PlayerSkill; each of these matchers requires only its
    /// own component.
    /// </summary>
    public static IMatcher<LogicEntity> PlayerSkillMessage
    {
        get
        {
            if (_matcherPlayerSkillMessage == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillMessage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillMessage = matcher;
            }

            return _matcherPlayerSkillMessage;
        }
    }

    public static IMatcher<LogicEntity> PlayerSkillState
    {
        get
        {
            if (_matcherPlayerSkillState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PlayerSkillState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPlayerSkillState = matcher;
            }

            return _matcherPlayerSkillState;
        }
    }

    /// <summary>
    /// Position is often combined with others. AllOf(LogicMatcher.Position, LogicMatcher.Direction)
    /// merges the two single indices into one matcher that requires both.
    /// </summary>
    public static IMatcher<LogicEntity> Position
    {
        get
        {
            if (_matcherPosition == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Position);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    public static IMatcher<LogicEntity> PrepareState
    {
        get
        {
            if (_matcherPrepareState == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.PrepareState);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherPrepareState = matcher;
            }

            return _matcherPrepareState;
        }
    }

    public static IMatcher<LogicEntity> RecordRealNumber
    {
        get
        {
            if (_matcherRecordRealNumber == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RecordRealNumber);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRecordRealNumber = matcher;
            }

            return _matcherRecordRealNumber;
        }
    }

    /// <summary>
    /// Keyed on LogicComponentsLookup.RVOMove, an index separate from Move and Mover.
    /// </summary>
    public static IMatcher<LogicEntity> RVOMove
    {
        get
        {
            if (_matcherRVOMove == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.RVOMove);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherRVOMove = matcher;
            }

            return _matcherRVOMove;
        }
    }

    public static IMatcher<LogicEntity> ShieldChg
    {
        get
        {
            if (_matcherShieldChg == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldChg);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldChg = matcher;
            }

            return _matcherShieldChg;
        }
    }

    public static IMatcher<LogicEntity> ShieldManage
    {
        get
        {
            if (_matcherShieldManage == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ShieldManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherShieldManage = matcher;
            }

            return _matcherShieldManage;
        }
    }

    /// <summary>
    /// Tests only the Skill index. SkillCooldown, SkillInfo and the other Skill-named components
    /// each need their own matcher.
    /// </summary>
    public static IMatcher<LogicEntity> Skill
    {
        get
        {
            if (_matcherSkill == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Skill);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkill = matcher;
            }

            return _matcherSkill;
        }
    }

    public static IMatcher<LogicEntity> SkillCooldown
    {
        get
        {
            if (_matcherSkillCooldown == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillCooldown);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillCooldown = matcher;
            }

            return _matcherSkillCooldown;
        }
    }

    /// <summary>
    /// Presence test on SkillDamageAllInfo; the data inside the component plays no part in
    /// matching.
    /// </summary>
    public static IMatcher<LogicEntity> SkillDamageAllInfo
    {
        get
        {
            if (_matcherSkillDamageAllInfo == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillDamageAllInfo);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillDamageAllInfo = matcher;
            }

            return _matcherSkillDamageAllInfo;
        }
    }

    public static IMatcher<LogicEntity> SkillEffect
    {
        get
        {
            if (_matcherSkillEffect == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillEffect);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillEffect = matcher;
            }

            return _matcherSkillEffect;
        }
    }

    public static IMatcher<LogicEntity> SkillInfo
    {
        get
        {
            if (_matcherSkillInfo == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillInfo);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillInfo = matcher;
            }

            return _matcherSkillInfo;
        }
    }

    public static IMatcher<LogicEntity> SkillReleaseSwitch
    {
        get
        {
            if (_matcherSkillReleaseSwitch == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SkillReleaseSwitch);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSkillReleaseSwitch = matcher;
            }

            return _matcherSkillReleaseSwitch;
        }
    }

    /// <summary>
    /// Pairs with SoundManageListener at the end of the class, which uses a different index and
    /// field.
    /// </summary>
    public static IMatcher<LogicEntity> SoundManage
    {
        get
        {
            if (_matcherSoundManage == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SoundManage);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSoundManage = matcher;
            }

            return _matcherSoundManage;
        }
    }

    public static IMatcher<LogicEntity> StatusDisappear
    {
        get
        {
            if (_matcherStatusDisappear == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.StatusDisappear);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherStatusDisappear = matcher;
            }

            return _matcherStatusDisappear;
        }
    }

    public static IMatcher<LogicEntity> Subordinate
    {
        get
        {
            if (_matcherSubordinate == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Subordinate);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSubordinate = matcher;
            }

            return _matcherSubordinate;
        }
    }

    /// <summary>
    /// Summoner and Subordinate above test different indices and are filled independently.
    /// </summary>
    public static IMatcher<LogicEntity> Summoner
    {
        get
        {
            if (_matcherSummoner == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Summoner);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSummoner = matcher;
            }

            return _matcherSummoner;
        }
    }

    public static IMatcher<LogicEntity> Time
    {
        get
        {
            if (_matcherTime == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Time);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherTime = matcher;
            }

            return _matcherTime;
        }
    }

    /// <summary>
    /// The spelling Valocity must match its lookup member. ValocityListener at the end is a
    /// separate component with its own matcher.
    /// </summary>
    public static IMatcher<LogicEntity> Valocity
    {
        get
        {
            if (_matcherValocity == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Valocity);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherValocity = matcher;
            }

            return _matcherValocity;
        }
    }

    /// <summary>
    /// The last component matcher; the properties after it are listener matchers whose fields are
    /// declared in the trailing block.
    /// </summary>
    public static IMatcher<LogicEntity> Wound
    {
        get
        {
            if (_matcherWound == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.Wound);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherWound = matcher;
            }

            return _matcherWound;
        }
    }

    /// <summary>
    /// Tests SoundManageListener only. Joined with SoundManage through AllOf, it matches entities
    /// that hold both components.
    /// </summary>
    public static IMatcher<LogicEntity> SoundManageListener
    {
        get
        {
            if (_matcherSoundManageListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.SoundManageListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherSoundManageListener = matcher;
            }

            return _matcherSoundManageListener;
        }
    }

    /// <summary>
    /// Independent of StatusDisappear. Reading either property fills only its own field.
    /// </summary>
    public static IMatcher<LogicEntity> StatusDisappearListener
    {
        get
        {
            if (_matcherStatusDisappearListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.StatusDisappearListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherStatusDisappearListener = matcher;
            }

            return _matcherStatusDisappearListener;
        }
    }

    public static IMatcher<LogicEntity> ValocityListener
    {
        get
        {
            if (_matcherValocityListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.ValocityListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherValocityListener = matcher;
            }

            return _matcherValocityListener;
        }
    }

    /// <summary>
    /// The last cached matcher. The methods below build new matchers on every call instead of
    /// storing them.
    /// </summary>
    public static IMatcher<LogicEntity> WoundListener
    {
        get
        {
            if (_matcherWoundListener == null)
            {
                var matcher = (Matcher<LogicEntity>)Matcher<LogicEntity>.AllOf(LogicComponentsLookup.WoundListener);
                matcher.componentNames = LogicComponentsLookup.componentNames;
                _matcherWoundListener = matcher;
            }

            return _matcherWoundListener;
        }
    }

    /// <summary>
    /// Builds a new all-of matcher from raw component indices on every call, and nothing is cached,
    /// so a caller that needs the same combination repeatedly should keep the result. Entitas drops
    /// duplicate indices and sorts the rest, so AllOf(5, 2, 5) requires the components at 2 and 5.
    /// No component names are attached, so the result describes itself by index.
    /// </summary>
    public static IAllOfMatcher<LogicEntity> AllOf(params int[] indices)
    {
        // The returned IAllOfMatcher can be narrowed further by chaining AnyOf or NoneOf on it
        // before it is passed to a group.
        return Matcher<LogicEntity>.AllOf(indices);
    }

    /// <summary>
    /// Entitas merges the single index of each given matcher into one all-of matcher and copies
    /// component names from them. Each argument must carry exactly one index, which every cached
    /// property above does; passing in a matcher that already combines two indices makes Entitas
    /// throw.
    /// </summary>
    public static IAllOfMatcher<LogicEntity> AllOf(params IMatcher<LogicEntity>[] matchers)
    {
        return Matcher<LogicEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches an entity that has at least one of the given components. For example, AnyOf over the
    /// Heal and Wound indices accepts an entity that holds only Wound. Duplicates are removed, and
    /// nothing is cached between calls.
    /// </summary>
    public static IAnyOfMatcher<LogicEntity> AnyOf(params int[] indices)
    {
        return Matcher<LogicEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Same one-index-per-argument rule as the matcher-taking AllOf, with names copied from the
    /// arguments. The returned IAnyOfMatcher can still be chained with NoneOf to exclude
    /// components.
    /// </summary>
    public static IAnyOfMatcher<LogicEntity> AnyOf(params IMatcher<LogicEntity>[] matchers)
    {
        return Matcher<LogicEntity>.AnyOf(matchers);
    }
}
