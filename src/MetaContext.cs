/*
 * Holds the Meta context's one-of-a-kind state. Pause, Recorder, Replay and Skip are presence
 * flags, ReplayData carries a battle record, and Service carries an IServices. Every accessor
 * finds its entity through a matcher group's GetSingleEntity, so each of these components is
 * expected on at most one entity. The setters create or destroy whole entities rather than
 * toggling components on a shared one.
 */
using Entitas;

public sealed class MetaContext : Entitas.Context<MetaEntity> {

    /// <summary>
    /// Sizes entities from MetaComponentsLookup.TotalComponents and starts creation indices at 0.
    /// It gives each entity a SafeAERC, which tracks the objects that retain it.
    /// </summary>
    public MetaContext()
        : base(
            MetaComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Meta",
                MetaComponentsLookup.componentNames,
                MetaComponentsLookup.componentTypes
            ),
            (entity) => new Entitas.SafeAERC(entity)
        ) {
    }

    public MetaEntity pauseEntity { get { return GetGroup(MetaMatcher.Pause).GetSingleEntity(); } }
    public bool isPause {
        get { return pauseEntity != null; }
        set {
            var entity = pauseEntity;
            // Acts only when the requested state differs from the current one. With no pause
            // entity, isPause = true creates one, and a second true does nothing.
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPause = true;
                } else {
                    // Destroys the whole entity, not just the flag, so any other component put on
                    // the pause entity goes with it.
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity recorderEntity { get { return GetGroup(MetaMatcher.Recorder).GetSingleEntity(); } }
    public bool isRecorder {
        get { return recorderEntity != null; }
        set {
            var entity = recorderEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isRecorder = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity replayEntity { get { return GetGroup(MetaMatcher.Replay).GetSingleEntity(); } }
    public bool isReplay {
        get { return replayEntity != null; }
        set {
            var entity = replayEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isReplay = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public MetaEntity replayDataEntity { get { return GetGroup(MetaMatcher.ReplayData).GetSingleEntity(); } }
    /// <summary>
    /// Reads through replayDataEntity without a null check, so this throws when no entity has
    /// ReplayData. The service accessor below returns null in that case instead. Check
    /// hasReplayData first.
    /// </summary>
    public SLGBattle.ReplayDataComponent replayData { get { return replayDataEntity.replayData; } }
    public bool hasReplayData { get { return replayDataEntity != null; } }

    /// <summary>
    /// Throws EntitasException if an entity already has ReplayData. This keeps the one-entity rule
    /// that GetSingleEntity depends on.
    /// </summary>
    public MetaEntity SetReplayData(SLGBattle.BattleRecord newRecordData) {
        if (hasReplayData) {
            throw new EntitasException("Could not set ReplayData!\n" + this + " already has an entity with SLGBattle.ReplayDataComponent!",
                "You should check if the context already has a replayDataEntity before setting it or use context.ReplaceReplayData().");
        }
        var entity = CreateEntity();
        entity.AddReplayData(newRecordData);
        return entity;
    }

    /// <summary>
    /// Creates the entity on first use and otherwise replaces the component in place, so it works
    /// whether or not a record is already set.
    /// </summary>
    public void ReplaceReplayData(SLGBattle.BattleRecord newRecordData) {
        var entity = replayDataEntity;
        if (entity == null) {
            entity = SetReplayData(newRecordData);
        } else {
            entity.ReplaceReplayData(newRecordData);
        }
    }

    /// <summary>
    /// Destroys the entity rather than just removing the component. With no ReplayData entity the
    /// call dereferences null; RemoveService behaves the same way.
    /// </summary>
    public void RemoveReplayData() {
        replayDataEntity.Destroy();
    }

    public MetaEntity serviceEntity { get { return GetGroup(MetaMatcher.Service).GetSingleEntity(); } }
    public SLGBattle.ServiceComponent service { get { return serviceEntity == null ? null : serviceEntity.service; } }
    public bool hasService { get { return serviceEntity != null; } }

    public MetaEntity SetService(SLGBattle.IServices newI) {
        if (hasService) {
            throw new EntitasException("Could not set Service!\n" + this + " already has an entity with SLGBattle.ServiceComponent!",
                "You should check if the context already has a serviceEntity before setting it or use context.ReplaceService().");
        }
        var entity = CreateEntity();
        entity.AddService(newI);
        return entity;
    }

    public void ReplaceService(SLGBattle.IServices newI) {
        var entity = serviceEntity;
        if (entity == null) {
            entity = SetService(newI);
        } else {
            entity.ReplaceService(newI);
        }
    }

    public void RemoveService() {
        serviceEntity.Destroy();
    }

    public MetaEntity skipEntity { get { return GetGroup(MetaMatcher.Skip).GetSingleEntity(); } }
    public bool isSkip {
        get { return skipEntity != null; }
        set {
            var entity = skipEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isSkip = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
}
