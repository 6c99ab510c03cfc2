/// <summary>
/// Groups the Logic context's event systems into one Feature, so executing it runs them all in the
/// order they are added here. Each system is built once with the shared Contexts when the feature
/// is created. The two priority-1 systems are added last, so in each run they come after every
/// priority-0 system.
/// </summary>
public sealed class LogicEventSystems : Feature
{
    /// <summary>
    /// The order of the Add calls is the run order, grouped by the priority noted beside each call.
    /// </summary>
    public LogicEventSystems(Contexts contexts)
    {
        // Priority-0 block: these systems share one priority and are listed in alphabetical order
        // of name, so moving one changes only the order within the block.
        Add(new ActorDeadEventSystem(contexts)); // priority: 0
        Add(new ActorHierarchyEventSystem(contexts)); // priority: 0
        Add(new ActorHpEventSystem(contexts)); // priority: 0
        Add(new ActorSpEventSystem(contexts)); // priority: 0
        Add(new ActorStateEventSystem(contexts)); // priority: 0
        Add(new AddHeroStatusEventSystem(contexts)); // priority: 0
        Add(new AttackerGSSwitchEventSystem(contexts)); // priority: 0
        Add(new BattleGroundStateEventSystem(contexts)); // priority: 0
        Add(new BattleProcesEventSystem(contexts)); // priority: 0
        Add(new BattleStateEventSystem(contexts)); // priority: 0
        Add(new BuffAddNoticeEventSystem(contexts)); // priority: 0
        Add(new BuffDisappearNoticeEventSystem(contexts)); // priority: 0
        Add(new BuffManageEventSystem(contexts)); // priority: 0
        Add(new CityWallRemovedEventSystem(contexts)); // priority: 0
        Add(new DefenderGSSwitchEventSystem(contexts)); // priority: 0
        Add(new DelaySkillEffectEventSystem(contexts)); // priority: 0
        Add(new DodgeNoticeEventSystem(contexts)); // priority: 0
        Add(new DotChgEventSystem(contexts)); // priority: 0
        Add(new HealEventSystem(contexts)); // priority: 0
        Add(new HeroSkillStateEventSystem(contexts)); // priority: 0
        Add(new InformationEventSystem(contexts)); // priority: 0
        Add(new MoveCompleteEventSystem(contexts)); // priority: 0
        Add(new MoveTargetEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillEventSystem(contexts)); // priority: 0
        Add(new PlayerSkillStateEventSystem(contexts)); // priority: 0
        Add(new PrepareStateEventSystem(contexts)); // priority: 0
        Add(new RecordRealNumberEventSystem(contexts)); // priority: 0
        Add(new ShieldChgEventSystem(contexts)); // priority: 0
        Add(new ShieldManageEventSystem(contexts)); // priority: 0
        Add(new SkillEventSystem(contexts)); // priority: 0
        Add(new SkillEffectEventSystem(contexts)); // priority: 0
        Add(new SkillReleaseSwitchEventSystem(contexts)); // priority: 0
        Add(new SoundManageEventSystem(contexts)); // priority: 0
        Add(new StatusDisappearEventSystem(contexts)); // priority: 0
        Add(new ValocityEventSystem(contexts)); // priority: 0
        Add(new WoundEventSystem(contexts)); // priority: 0
        // Priority-1 systems follow all priority-0 ones; a new priority-1 system belongs after
        // this point to keep that order.
        Add(new AngerSkillChgEventSystem(contexts)); // priority: 1
        Add(new ImmuneNoticeEventSystem(contexts)); // priority: 1
    }
}
