/// <summary>
/// Supplies matchers for the Meta context's entities. On its first read, each static property
/// builds an all-of matcher over one component index from MetaComponentsLookup, gives it that
/// lookup's name table, and caches it in its private static field. Every later read returns that
/// same instance. The four AllOf and AnyOf helpers forward to Entitas.Matcher&lt;MetaEntity&gt;, so
/// callers can combine indices or matchers without naming the entity type. MetaAttribute, at the
/// end, tags component classes with the context name "Meta".
/// </summary>
public sealed class MetaMatcher {

    /// <summary>
    /// Each field stays null until its property is first read, then holds one matcher and is never
    /// reset.
    /// </summary>
    static Entitas.IMatcher<MetaEntity> _matcherPause;
    static Entitas.IMatcher<MetaEntity> _matcherPauseListener;
    static Entitas.IMatcher<MetaEntity> _matcherRecord;
    static Entitas.IMatcher<MetaEntity> _matcherRecorder;
    static Entitas.IMatcher<MetaEntity> _matcherRecordListener;
    static Entitas.IMatcher<MetaEntity> _matcherReplay;
    static Entitas.IMatcher<MetaEntity> _matcherReplayData;
    static Entitas.IMatcher<MetaEntity> _matcherService;
    static Entitas.IMatcher<MetaEntity> _matcherSkip;
    static Entitas.IMatcher<MetaEntity> _matcherSkipListener;

    public static Entitas.IMatcher<MetaEntity> Pause { 
        get {
            // The null check makes construction lazy: the first read of Pause pays for AllOf, and
            // later reads return the cached object.
            if (_matcherPause == null) {
                // AllOf returns an interface, so the cast to the concrete Matcher is needed to
                // reach componentNames. Pause is index 3, so this matches entities that hold
                // component 3.
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Pause);
                // Giving the matcher the lookup's name table lets it name its index as "Pause"
                // instead of showing only 3.
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherPause = matcher;
            }

            return _matcherPause;
        }
    }

    /// <summary>
    /// Same pattern for index 0. Every property below differs only in its index and its cache
    /// field.
    /// </summary>
    public static Entitas.IMatcher<MetaEntity> PauseListener { 
        get {
            if (_matcherPauseListener == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.PauseListener);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherPauseListener = matcher;
            }

            return _matcherPauseListener;
        }
    }

    public static Entitas.IMatcher<MetaEntity> Record { 
        get {
            if (_matcherRecord == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Record);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecord = matcher;
            }

            return _matcherRecord;
        }
    }

    public static Entitas.IMatcher<MetaEntity> Recorder { 
        get {
            if (_matcherRecorder == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Recorder);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecorder = matcher;
            }

            return _matcherRecorder;
        }
    }

    public static Entitas.IMatcher<MetaEntity> RecordListener { 
        get {
            if (_matcherRecordListener == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.RecordListener);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherRecordListener = matcher;
            }

            return _matcherRecordListener;
        }
    }

    public static Entitas.IMatcher<MetaEntity> Replay { 
        get {
            if (_matcherReplay == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Replay);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherReplay = matcher;
            }

            return _matcherReplay;
        }
    }

    public static Entitas.IMatcher<MetaEntity> ReplayData { 
        get {
            if (_matcherReplayData == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.ReplayData);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherReplayData = matcher;
            }

            return _matcherReplayData;
        }
    }

    public static Entitas.IMatcher<MetaEntity> Service { 
        get {
            if (_matcherService == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Service);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherService = matcher;
            }

            return _matcherService;
        }
    }

    public static Entitas.IMatcher<MetaEntity> Skip { 
        get {
            if (_matcherSkip == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.Skip);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherSkip = matcher;
            }

            return _matcherSkip;
        }
    }

    public static Entitas.IMatcher<MetaEntity> SkipListener { 
        get {
            if (_matcherSkipListener == null) {
                var matcher = (Entitas.Matcher<MetaEntity>)Entitas.Matcher<MetaEntity>.AllOf(MetaComponentsLookup.SkipListener);
                matcher.componentNames = MetaComponentsLookup.componentNames;
                _matcherSkipListener = matcher;
            }

            return _matcherSkipListener;
        }
    }

    /// <summary>
    /// These helpers build a new, uncached matcher on every call. For example,
    /// AllOf(MetaComponentsLookup.Pause, MetaComponentsLookup.Skip) requires both components.
    /// </summary>
    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<MetaEntity>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<MetaEntity> AllOf(params Entitas.IMatcher<MetaEntity>[] matchers) {
        return Entitas.Matcher<MetaEntity>.AllOf(matchers);
    }

    /// <summary>
    /// AnyOf accepts an entity holding at least one of the listed components, so AnyOf(Pause, Skip)
    /// matches an entity that has only Skip.
    /// </summary>
    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<MetaEntity>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<MetaEntity> AnyOf(params Entitas.IMatcher<MetaEntity>[] matchers) {
        return Entitas.Matcher<MetaEntity>.AnyOf(matchers);
    }
}

/// <summary>
/// Passing "Meta" to ContextAttribute ties the component classes marked [Meta] to this context.
/// </summary>
public sealed class MetaAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {

    public MetaAttribute() : base("Meta") {
    }
}
