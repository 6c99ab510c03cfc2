namespace SLGBattle
{
    /// <summary>
    /// One logic frame: new actors and their AI, player and auto skills, thinking, commands,
    /// skills, movement, bullets, delayed effects, wounds, buffs and dots, deaths, waves and the
    /// end of the battle, then removal and the events of the frame.
    /// </summary>
    public class LogicSystems : Feature
    {
        public LogicSystems(Contexts _contexts) : base("LogicSystems")
        {
            Add(new CreateActorCommandSystem(_contexts));
            Add(new LoadAISystem(_contexts));
            Add(new BattleBeginSystem(_contexts));
            Add(new PlayerSkillSystem(_contexts));
            Add(new AutoFightSystem(_contexts));
            Add(new ActorAISystem(_contexts));
            Add(new CastSkillCommandSystem(_contexts));
            Add(new PlayerSkillCommandSystem(_contexts));
            Add(new SkillCoolDownSystem(_contexts));
            Add(new SkillSystem(_contexts));
            Add(new MoveSystem(_contexts));
            Add(new RVO_MoveSystem(_contexts));
            Add(new BulletSystem(_contexts));
            Add(new DelaySkillEffectSystem(_contexts));
            Add(new WoundSystem(_contexts));
            Add(new BuffSystem(_contexts));
            Add(new DotSystem(_contexts));
            Add(new ActorDeadSystem(_contexts));
            Add(new BattleGamePlaySystem(_contexts));
            Add(new BattleOverSystem(_contexts));
            Add(new DestroySystem(_contexts));
            Add(new LogicEventSystems(_contexts));
            Add(new PauseEventSystem(_contexts));
            Add(new SkipEventSystem(_contexts));
        }
    }
}
