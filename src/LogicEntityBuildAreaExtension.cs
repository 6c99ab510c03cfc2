using SLGBattle;

// LogicEntity's member for BuildArea that ActorAISystem reads (LogicComponentsLookup.BuildArea), in the generated form of the others in LogicEntity.cs.
public static class LogicEntityBuildAreaExtension
{
    extension(LogicEntity _entity)
    {
        public BuildAreaComponent buildArea { get { return (BuildAreaComponent)_entity.GetComponent(LogicComponentsLookup.BuildArea); } }
    }
}
