namespace SLGBattle
{
    /// <summary>
    /// The battle's setup: input wiring, the battle's singletons, then loading the level and the
    /// actors. BattleController runs it only until the battle begins.
    /// </summary>
    public class InitSystems : Feature
    {
        public InitSystems(Contexts _contexts) : base("InitSystems")
        {
            Add(new SLGBattle.Input.EmitInputSystem(_contexts));
            Add(new BattleInitSystem(_contexts));
            Add(new LoadLevelSystem(_contexts));
            Add(new LoadActorsSystem(_contexts));
        }
    }
}
