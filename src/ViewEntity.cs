/// <summary>
/// Gives typed access to the two progress components on one View entity. Each Add and Replace gets
/// a component instance for its index through CreateComponent, fills both fields, then passes it to
/// AddComponent or ReplaceComponent. Remove drops the component by index, and the getters cast the
/// stored component to its concrete type.
/// </summary>
public sealed class ViewEntity : Entitas.Entity {

    public SLGBattle.View.LoadingProgressViewComponent loadingProgressView { get { return (SLGBattle.View.LoadingProgressViewComponent)GetComponent(ViewComponentsLookup.LoadingProgressView); } }
    public bool hasLoadingProgressView { get { return HasComponent(ViewComponentsLookup.LoadingProgressView); } }

    public void AddLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        // The fields are set before AddComponent, so anything reacting to the add sees the final
        // progress and done values.
        var component = (SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        // AddComponent expects the component to be absent; use Replace when it may already exist.
        AddComponent(index, component);
    }

    public void ReplaceLoadingProgressView(float newViewProgress, bool newViewIsDone) {
        var index = ViewComponentsLookup.LoadingProgressView;
        var component = (SLGBattle.View.LoadingProgressViewComponent)CreateComponent(index, typeof(SLGBattle.View.LoadingProgressViewComponent));
        component.ViewProgress = newViewProgress;
        component.ViewIsDone = newViewIsDone;
        // ReplaceComponent also works when the component is absent, and adds it in that case.
        ReplaceComponent(index, component);
    }

    public void RemoveLoadingProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadingProgressView);
    }

    /// <summary>
    /// Same pattern for LoadLevelProgressView, whose fields are Progress and IsDone instead of
    /// ViewProgress and ViewIsDone.
    /// </summary>
    public SLGBattle.View.LoadLevelProgressViewComponent loadLevelProgressView { get { return (SLGBattle.View.LoadLevelProgressViewComponent)GetComponent(ViewComponentsLookup.LoadLevelProgressView); } }
    public bool hasLoadLevelProgressView { get { return HasComponent(ViewComponentsLookup.LoadLevelProgressView); } }

    public void AddLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        AddComponent(index, component);
    }

    public void ReplaceLoadLevelProgressView(float newProgress, bool newIsDone) {
        var index = ViewComponentsLookup.LoadLevelProgressView;
        var component = (SLGBattle.View.LoadLevelProgressViewComponent)CreateComponent(index, typeof(SLGBattle.View.LoadLevelProgressViewComponent));
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        ReplaceComponent(index, component);
    }

    public void RemoveLoadLevelProgressView() {
        RemoveComponent(ViewComponentsLookup.LoadLevelProgressView);
    }
}
