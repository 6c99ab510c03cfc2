/*
 * Gives Meta entities typed accessors over Entitas' index-based component storage, using slots
 * from MetaComponentsLookup. Four flags (Pause, Recorder, Replay, Skip) are expressed by component
 * presence alone. Record, ReplayData and Service carry data, and three listener components each
 * hold a list of IPauseListener, IRecordListener or ISkipListener. Data components come from
 * CreateComponent, get filled, and then go to AddComponent, which requires an empty slot, or to
 * ReplaceComponent, which works either way. The single-listener helpers edit the existing list and
 * then call Replace, so each change is published as a component replacement.
 */
using Entitas;
using System.Collections.Generic;

public sealed class MetaEntity : Entitas.Entity {

    /// <summary>
    /// One instance serves every entity whose Pause flag is set, and it is used only when this
    /// index's component pool is empty. The code writes nothing to it.
    /// </summary>
    static readonly SLGBattle.PauseComponent pauseComponent = new SLGBattle.PauseComponent();

    public bool isPause {
        get { return HasComponent(MetaComponentsLookup.Pause); }
        set {
            // Skips all work when the flag already matches. Repeated sets therefore never hit
            // AddComponent on an occupied slot or RemoveComponent on an empty one, both of which
            // Entitas rejects.
            if (value != isPause) {
                var index = MetaComponentsLookup.Pause;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Takes an instance from the pool first, which RemoveComponent refills, and
                    // falls back to the shared static one. Toggling on and off therefore reuses
                    // objects instead of allocating.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : pauseComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public PauseListenerComponent pauseListener { get { return (PauseListenerComponent)GetComponent(MetaComponentsLookup.PauseListener); } }
    public bool hasPauseListener { get { return HasComponent(MetaComponentsLookup.PauseListener); } }

    /// <summary>
    /// Wraps the given list itself, not a copy. AddComponent fails if a PauseListener is already
    /// present, so use the Replace form when unsure.
    /// </summary>
    public void AddPauseListener(System.Collections.Generic.List<IPauseListener> newValue) {
        var index = MetaComponentsLookup.PauseListener;
        var component = CreateComponent<PauseListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component from the pool around the list and swaps it in, adding it if the
    /// slot was empty.
    /// </summary>
    public void ReplacePauseListener(System.Collections.Generic.List<IPauseListener> newValue) {
        var index = MetaComponentsLookup.PauseListener;
        var component = CreateComponent<PauseListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePauseListener() {
        RemoveComponent(MetaComponentsLookup.PauseListener);
    }

    /// <summary>
    /// Appends to the current list, or to a new one on first use, and republishes it through
    /// ReplacePauseListener. Duplicates are kept: adding the same listener twice leaves two
    /// entries.
    /// </summary>
    public void AddPauseListener(IPauseListener value) {
        var list = hasPauseListener
                ? pauseListener.value
                : new System.Collections.Generic.List<IPauseListener>();
        list.Add(value);
        ReplacePauseListener(list);
    }

    /// <summary>
    /// Requires an existing PauseListener component. List.Remove drops only the first match, so a
    /// listener added twice stays once after one call. When the list empties and the flag is true,
    /// the whole component goes; with false, an empty list stays attached.
    /// </summary>
    public void RemovePauseListener(IPauseListener value, bool removeComponentWhenEmpty = true) {
        var list = pauseListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemovePauseListener();
        } else {
            ReplacePauseListener(list);
        }
    }

    public SLGBattle.RecordComponent record { get { return (SLGBattle.RecordComponent)GetComponent(MetaComponentsLookup.Record); } }
    public bool hasRecord { get { return HasComponent(MetaComponentsLookup.Record); } }

    /// <summary>
    /// Copies the three arguments onto a pooled RecordComponent and then adds it. Fails if Record
    /// is already present.
    /// </summary>
    public void AddRecord(LogicEntity newCommandEntity, int newCommandComponentIndex, IComponent newCommandComponent) {
        var index = MetaComponentsLookup.Record;
        var component = CreateComponent<SLGBattle.RecordComponent>(index);
        component.CommandEntity = newCommandEntity;
        component.CommandComponentIndex = newCommandComponentIndex;
        component.CommandComponent = newCommandComponent;
        AddComponent(index, component);
    }

    /// <summary>
    /// Sets the same three fields as AddRecord, but through ReplaceComponent, so it also works when
    /// no Record is present.
    /// </summary>
    public void ReplaceRecord(LogicEntity newCommandEntity, int newCommandComponentIndex, IComponent newCommandComponent) {
        var index = MetaComponentsLookup.Record;
        var component = CreateComponent<SLGBattle.RecordComponent>(index);
        component.CommandEntity = newCommandEntity;
        component.CommandComponentIndex = newCommandComponentIndex;
        component.CommandComponent = newCommandComponent;
        ReplaceComponent(index, component);
    }

    public void RemoveRecord() {
        RemoveComponent(MetaComponentsLookup.Record);
    }

    /// <summary>
    /// Shared Recorder flag instance, used as for Pause when the pool is empty.
    /// </summary>
    static readonly SLGBattle.RecorderComponent recorderComponent = new SLGBattle.RecorderComponent();

    /// <summary>
    /// Same presence-flag pattern as isPause: adds on true, removes on false, and does nothing when
    /// unchanged.
    /// </summary>
    public bool isRecorder {
        get { return HasComponent(MetaComponentsLookup.Recorder); }
        set {
            if (value != isRecorder) {
                var index = MetaComponentsLookup.Recorder;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : recorderComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public RecordListenerComponent recordListener { get { return (RecordListenerComponent)GetComponent(MetaComponentsLookup.RecordListener); } }
    public bool hasRecordListener { get { return HasComponent(MetaComponentsLookup.RecordListener); } }

    public void AddRecordListener(System.Collections.Generic.List<IRecordListener> newValue) {
        var index = MetaComponentsLookup.RecordListener;
        var component = CreateComponent<RecordListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRecordListener(System.Collections.Generic.List<IRecordListener> newValue) {
        var index = MetaComponentsLookup.RecordListener;
        var component = CreateComponent<RecordListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordListener() {
        RemoveComponent(MetaComponentsLookup.RecordListener);
    }

    /// <summary>
    /// Mutates the stored list in place and republishes it via ReplaceRecordListener. Duplicates
    /// are kept.
    /// </summary>
    public void AddRecordListener(IRecordListener value) {
        var list = hasRecordListener
                ? recordListener.value
                : new System.Collections.Generic.List<IRecordListener>();
        list.Add(value);
        ReplaceRecordListener(list);
    }

    /// <summary>
    /// Needs a RecordListener component to exist. Removes only the first match and drops the
    /// component once the list is empty, unless told otherwise.
    /// </summary>
    public void RemoveRecordListener(IRecordListener value, bool removeComponentWhenEmpty = true) {
        var list = recordListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveRecordListener();
        } else {
            ReplaceRecordListener(list);
        }
    }

    static readonly SLGBattle.ReplayComponent replayComponent = new SLGBattle.ReplayComponent();

    /// <summary>
    /// Replay flag, toggled by presence, with the shared replayComponent as the fallback instance.
    /// </summary>
    public bool isReplay {
        get { return HasComponent(MetaComponentsLookup.Replay); }
        set {
            if (value != isReplay) {
                var index = MetaComponentsLookup.Replay;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : replayComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public SLGBattle.ReplayDataComponent replayData { get { return (SLGBattle.ReplayDataComponent)GetComponent(MetaComponentsLookup.ReplayData); } }
    public bool hasReplayData { get { return HasComponent(MetaComponentsLookup.ReplayData); } }

    /// <summary>
    /// Wraps the battle record in a pooled ReplayDataComponent. MetaContext.SetReplayData calls
    /// this on a freshly created entity.
    /// </summary>
    public void AddReplayData(SLGBattle.BattleRecord newRecordData) {
        var index = MetaComponentsLookup.ReplayData;
        var component = CreateComponent<SLGBattle.ReplayDataComponent>(index);
        component.RecordData = newRecordData;
        AddComponent(index, component);
    }

    public void ReplaceReplayData(SLGBattle.BattleRecord newRecordData) {
        var index = MetaComponentsLookup.ReplayData;
        var component = CreateComponent<SLGBattle.ReplayDataComponent>(index);
        component.RecordData = newRecordData;
        ReplaceComponent(index, component);
    }

    public void RemoveReplayData() {
        RemoveComponent(MetaComponentsLookup.ReplayData);
    }

    public SLGBattle.ServiceComponent service { get { return (SLGBattle.ServiceComponent)GetComponent(MetaComponentsLookup.Service); } }
    public bool hasService { get { return HasComponent(MetaComponentsLookup.Service); } }

    /// <summary>
    /// Stores the IServices reference in field I. AddService throws on an entity that already has
    /// Service; ReplaceService does not.
    /// </summary>
    public void AddService(SLGBattle.IServices newI) {
        var index = MetaComponentsLookup.Service;
        var component = CreateComponent<SLGBattle.ServiceComponent>(index);
        component.I = newI;
        AddComponent(index, component);
    }

    public void ReplaceService(SLGBattle.IServices newI) {
        var index = MetaComponentsLookup.Service;
        var component = CreateComponent<SLGBattle.ServiceComponent>(index);
        component.I = newI;
        ReplaceComponent(index, component);
    }

    public void RemoveService() {
        RemoveComponent(MetaComponentsLookup.Service);
    }

    /// <summary>
    /// Shared Skip flag instance, used when the pool is empty.
    /// </summary>
    static readonly SLGBattle.SkipComponent skipComponent = new SLGBattle.SkipComponent();

    public bool isSkip {
        get { return HasComponent(MetaComponentsLookup.Skip); }
        set {
            if (value != isSkip) {
                var index = MetaComponentsLookup.Skip;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : skipComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    public SkipListenerComponent skipListener { get { return (SkipListenerComponent)GetComponent(MetaComponentsLookup.SkipListener); } }
    public bool hasSkipListener { get { return HasComponent(MetaComponentsLookup.SkipListener); } }

    public void AddSkipListener(System.Collections.Generic.List<ISkipListener> newValue) {
        var index = MetaComponentsLookup.SkipListener;
        var component = CreateComponent<SkipListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceSkipListener(System.Collections.Generic.List<ISkipListener> newValue) {
        var index = MetaComponentsLookup.SkipListener;
        var component = CreateComponent<SkipListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkipListener() {
        RemoveComponent(MetaComponentsLookup.SkipListener);
    }

    /// <summary>
    /// Same list pattern as the pause and record helpers: the first call creates the list and adds
    /// the component, and later calls append and replace.
    /// </summary>
    public void AddSkipListener(ISkipListener value) {
        var list = hasSkipListener
                ? skipListener.value
                : new System.Collections.Generic.List<ISkipListener>();
        list.Add(value);
        ReplaceSkipListener(list);
    }

    /// <summary>
    /// Reads skipListener first, so the component must exist. With removeComponentWhenEmpty false
    /// an empty list stays: removing the only listener leaves Count 0 and the component still
    /// attached.
    /// </summary>
    public void RemoveSkipListener(ISkipListener value, bool removeComponentWhenEmpty = true) {
        var list = skipListener.value;
        list.Remove(value);
        if (removeComponentWhenEmpty && list.Count == 0) {
            RemoveSkipListener();
        } else {
            ReplaceSkipListener(list);
        }
    }
}
