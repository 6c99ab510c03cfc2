/*
 * Fixes the Meta context's component indices and keeps two tables in the same order. Listener
 * components take indices 0 to 2 and the rest take 3 to 9.
 */
using Entitas;

public static class MetaComponentsLookup {

    public const int PauseListener = 0;
    public const int RecordListener = 1;
    public const int SkipListener = 2;
    public const int Pause = 3;
    public const int Record = 4;
    public const int Recorder = 5;
    public const int Replay = 6;
    public const int ReplayData = 7;
    public const int Service = 8;
    public const int Skip = 9;

    /// <summary>
    /// Must equal the length of both arrays below, which have ten entries each.
    /// </summary>
    public const int TotalComponents = 10;

    /// <summary>
    /// Position i holds the name for index i, so componentNames[Pause] is "Pause" at 3. Reordering
    /// the constants needs the same reorder here and in componentTypes.
    /// </summary>
    public static readonly string[] componentNames = {
        "PauseListener",
        "RecordListener",
        "SkipListener",
        "Pause",
        "Record",
        "Recorder",
        "Replay",
        "ReplayData",
        "Service",
        "Skip"
    };

    /// <summary>
    /// Same order as componentNames, so entry 3 is SLGBattle.PauseComponent.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(PauseListenerComponent),
        typeof(RecordListenerComponent),
        typeof(SkipListenerComponent),
        typeof(SLGBattle.PauseComponent),
        typeof(SLGBattle.RecordComponent),
        typeof(SLGBattle.RecorderComponent),
        typeof(SLGBattle.ReplayComponent),
        typeof(SLGBattle.ReplayDataComponent),
        typeof(SLGBattle.ServiceComponent),
        typeof(SLGBattle.SkipComponent)
    };
}
