/// <summary>
/// Entity context for view-side state that holds two singleton progress components. For each
/// component, the accessors read the single entity in the group of entities carrying it. Set
/// creates that entity and throws if one exists, Replace updates it or falls back to Set, and
/// Remove destroys the whole entity. Construction sizes the context from ViewComponentsLookup and
/// gives each entity a SafeAERC reference counter.
/// </summary>
public sealed class ViewContext : Entitas.Context<ViewEntity> {

    static System.Func<Entitas.IEntity, Entitas.IAERC> aci;

    /// <summary>
    /// The 2 is ViewComponentsLookup.TotalComponents and must match it; the 0 is the starting
    /// creation index for entities.
    /// </summary>
    public ViewContext() : base(2, 0, new Entitas.ContextInfo(
            "View",
            ViewComponentsLookup.componentNames,
            ViewComponentsLookup.componentTypes),
        new System.Func<Entitas.IEntity, Entitas.IAERC>((Entitas.IEntity entity) => {
            return (Entitas.IAERC)new Entitas.SafeAERC(entity);
        })
    ) {
    }

    /// <summary>
    /// GetSingleEntity yields null when no entity has the component and throws when more than one
    /// does, which Set guards against.
    /// </summary>
    public ViewEntity loadingProgressViewEntity { get { return GetGroup(ViewMatcher.LoadingProgressView).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity, so check hasLoadingProgressView first.
    /// </summary>
    public SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return loadingProgressViewEntity.loadingProgressView; } }
    public bool hasLoadingProgressView { get { return loadingProgressViewEntity != null; } }

    public ViewEntity SetLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        if (hasLoadingProgressView) {
            throw new Entitas.EntitasException(string.Format("Could not set LoadingProgressView!\n{0} already has an entity with {1}!", this, typeof(SLGBattle.View.LoadingProgressViewComponent)),
                "You should check if the context already has a loadingProgressViewEntity before setting it or use context.ReplaceLoadingProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadingProgressView(newViewProgress, newViewIsDone);
        return entity;
    }

    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var entity = loadingProgressViewEntity;
        // Replace never fails on a missing singleton; it creates one through Set instead.
        if (entity == null) {
            entity = SetLoadingProgressView(newViewProgress, newViewIsDone);
        } else {
            entity.ReplaceLoadingProgressView(newViewProgress, newViewIsDone);
        }
    }

    public void RemoveLoadingProgressView() {
        // Destroys the entity, not just the component, and assumes one exists.
        loadingProgressViewEntity.Destroy();
    }

    /// <summary>
    /// Same singleton pattern as above, for LoadLevelProgressView.
    /// </summary>
    public ViewEntity loadLevelProgressViewEntity { get { return GetGroup(ViewMatcher.LoadLevelProgressView).GetSingleEntity(); } }
    public SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return loadLevelProgressViewEntity.loadLevelProgressView; } }
    public bool hasLoadLevelProgressView { get { return loadLevelProgressViewEntity != null; } }

    public ViewEntity SetLoadLevelProgressView(float newProgress, bool newIsDone) {
        if (hasLoadLevelProgressView) {
            throw new Entitas.EntitasException(string.Format("Could not set LoadLevelProgressView!\n{0} already has an entity with {1}!", this, typeof(SLGBattle.View.LoadLevelProgressViewComponent)),
                "You should check if the context already has a loadLevelProgressViewEntity before setting it or use context.ReplaceLoadLevelProgressView().");
        }
        var entity = CreateEntity();
        entity.AddLoadLevelProgressView(newProgress, newIsDone);
        return entity;
    }

    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var entity = loadLevelProgressViewEntity;
        if (entity == null) {
            entity = SetLoadLevelProgressView(newProgress, newIsDone);
        } else {
            entity.ReplaceLoadLevelProgressView(newProgress, newIsDone);
        }
    }

    public void RemoveLoadLevelProgressView() {
        loadLevelProgressViewEntity.Destroy();
    }
}
