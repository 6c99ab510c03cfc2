/*
 * Indexes the View context's two components. Names and types follow the same order, so index 1 is
 * LoadLevelProgressView in both.
 */
using Entitas;

public static class ViewComponentsLookup {

    public const int LoadingProgressView = 0;
    public const int LoadLevelProgressView = 1;

    public const int TotalComponents = 2;

    public static readonly string[] componentNames = {
        "LoadingProgressView",
        "LoadLevelProgressView"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(SLGBattle.View.LoadingProgressViewComponent),
        typeof(SLGBattle.View.LoadLevelProgressViewComponent)
    };
}
