using SLGBattle;

// LogicEntity's members for BuildArea (LogicComponentsLookup.BuildArea), in the generated form of the others in LogicEntity.cs.
public static class LogicEntityBuildAreaExtension
{
    extension(LogicEntity _entity)
    {
        public BuildAreaComponent buildArea { get { return (BuildAreaComponent)_entity.GetComponent(LogicComponentsLookup.BuildArea); } }
        public bool hasBuildArea { get { return _entity.HasComponent(LogicComponentsLookup.BuildArea); } }

        public void AddBuildArea(int newId, int newMaxRange, int newMinRange)
        {
            var index = LogicComponentsLookup.BuildArea;
            var component = _entity.CreateComponent<BuildAreaComponent>(index);
            component.Id = newId;
            component.MaxRange = newMaxRange;
            component.MinRange = newMinRange;
            _entity.AddComponent(index, component);
        }

        public void ReplaceBuildArea(int newId, int newMaxRange, int newMinRange)
        {
            var index = LogicComponentsLookup.BuildArea;
            var component = _entity.CreateComponent<BuildAreaComponent>(index);
            component.Id = newId;
            component.MaxRange = newMaxRange;
            component.MinRange = newMinRange;
            _entity.ReplaceComponent(index, component);
        }

        public void RemoveBuildArea()
        {
            _entity.RemoveComponent(LogicComponentsLookup.BuildArea);
        }
    }
}
