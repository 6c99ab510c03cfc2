/*
 * Supplies matchers for View entities. On first read, LoadingProgressView and
 * LoadLevelProgressView each build an all-of matcher for their one index, attach the View name
 * table, and cache it in a static field. As a result, ViewContext's singleton accessors reuse one
 * instance. The AllOf and AnyOf helpers return a new matcher on every call.
 */
using Entitas;

public sealed class ViewMatcher {

    static Entitas.IMatcher<ViewEntity> _matcherLoadingProgressView;
    static Entitas.IMatcher<ViewEntity> _matcherLoadLevelProgressView;

    public static Entitas.IMatcher<ViewEntity> LoadingProgressView {
        get {
            if (_matcherLoadingProgressView == null) {
                // The cast to the concrete Matcher exposes componentNames. The index is 0 here and
                // 1 for LoadLevelProgressView.
                var matcher = (Entitas.Matcher<ViewEntity>)Entitas.Matcher<ViewEntity>.AllOf(ViewComponentsLookup.LoadingProgressView);
                matcher.componentNames = ViewComponentsLookup.componentNames;
                _matcherLoadingProgressView = matcher;
            }

            return _matcherLoadingProgressView;
        }
    }

    public static Entitas.IMatcher<ViewEntity> LoadLevelProgressView {
        get {
            if (_matcherLoadLevelProgressView == null) {
                var matcher = (Entitas.Matcher<ViewEntity>)Entitas.Matcher<ViewEntity>.AllOf(ViewComponentsLookup.LoadLevelProgressView);
                matcher.componentNames = ViewComponentsLookup.componentNames;
                _matcherLoadLevelProgressView = matcher;
            }

            return _matcherLoadLevelProgressView;
        }
    }

    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<ViewEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<ViewEntity> AllOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
        return Entitas.Matcher<ViewEntity>.AllOf(matchers);
    }

    /// <summary>
    /// AnyOf(0, 1) would match an entity holding either progress component.
    /// </summary>
    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<ViewEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<ViewEntity> AnyOf(params Entitas.IMatcher<ViewEntity>[] matchers) {
        return Entitas.Matcher<ViewEntity>.AnyOf(matchers);
    }
}
