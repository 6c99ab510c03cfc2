// LogicEntity has no BuildArea slot (see BuildAreaComponent), so an entity never holds one.
public static class LogicEntityBuildAreaExtension
{
    extension(LogicEntity _entity)
    {
        public SLGBattle.BuildAreaComponent buildArea { get { return null; } }
    }
}
