/*
 * Gives an Entitas entity typed accessors for 113 component slots, numbered 0 through 112, so that
 * callers can read, attach, swap and detach battle components by name instead of by raw index.
 * Marker components with no data are bool properties: setting one true attaches a pooled or shared
 * instance, and setting it false detaches it. Data components each get a has-check, a casting
 * getter and Add, Replace and Remove methods. These fill an instance taken from the entity's pool
 * and hand it to the base Entity, which owns the slot array, raises its change events and returns
 * detached instances to the pool. Listener components wrap a List of observers, and their
 * single-observer overloads edit that list and then push it back through Replace so the entity
 * reports a change. Add needs an empty slot and Remove a filled one, while Replace and the bool
 * setters work in either state.
 */
using System.Collections.Generic;
using Entitas;
using SLGBattle;
using TrueSync;

/// <summary>
/// Every member reaches its component through a fixed integer slot, and each getter casts whatever
/// sits there to one type. If two members shared an index, or a slot held a different type, the
/// cast would throw InvalidCastException, so each index must stay unique to its component type.
/// </summary>
public sealed class LogicEntity : Entity
{
    /// <summary>
    /// Shared by every LogicEntity and attached only when this slot's pool has nothing to hand out.
    /// The setters never write a field on these instances, so presence is all they carry here, and
    /// one object can sit on many entities at once.
    /// </summary>
    private static readonly ActorDeadComponent actorDeadComponent = new ActorDeadComponent();
    /// <summary>
    /// Shared fallback for slot 69 whenever the pool for that slot is empty; once detached, the
    /// base Entity pushes it into that pool like any other instance.
    /// </summary>
    private static readonly FightingComponent fightingComponent = new FightingComponent();
    private static readonly ForceAttackComponent forceAttackComponent = new ForceAttackComponent();
    private static readonly LoadActorsComponent loadActorsComponent = new LoadActorsComponent();
    /// <summary>
    /// Fallback for slot 81; pooled and shared instances are interchangeable because the setter
    /// only tests and toggles presence.
    /// </summary>
    private static readonly MoveCompleteComponent moveCompleteComponent = new MoveCompleteComponent();
    private static readonly AiEnableComponent aiEnableComponent = new AiEnableComponent();
    private static readonly MoverComponent moverComponent = new MoverComponent();
    private static readonly DestroyCompleteComponent destroyCompleteComponent = new DestroyCompleteComponent();
    /// <summary>
    /// The component type here is SkillInfo itself, with no Component suffix, and it backs the
    /// marker in slot 100.
    /// </summary>
    private static readonly SkillInfo skillInfoComponent = new SkillInfo();

    /// <summary>
    /// Marker in slot 34: reading only asks whether the slot is filled, writing true attaches a
    /// component and writing false detaches it.
    /// </summary>
    public bool isActorDead
    {
        get { return HasComponent(34); }
        set 
        {
            // The guard makes repeated writes no-ops. Without it, a second true would reach
            // AddComponent on a filled slot and a false on an empty slot would reach
            // RemoveComponent, and the base Entity throws in both cases.
            if (value != isActorDead)
            {
                var index = 34;
                if (value)
                {
                    // Prefers an instance the pool for slot 34 already holds and falls back to the
                    // shared static one when the pool's Count is 0.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : actorDeadComponent;

                    // The guard above has already proved the slot empty, which is the precondition
                    // AddComponent needs.
                    AddComponent(index, component);
                }
                else
                {
                    // Detaching hands the instance back to this slot's pool, which is where the
                    // true branch looks for one next time.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 44 with the same toggle rules; writing the value it already has changes
    /// nothing, so callers need not check first.
    /// </summary>
    public bool isAiEnable
    {
        get { return HasComponent(44); }
        set
        {
            if (value != isAiEnable)
            {
                var index = 44;
                if (value)
                {
                    // Each pop shortens the pool by one; with an empty pool every entity that
                    // reaches this branch gets the same static aiEnableComponent object.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : aiEnableComponent;

                    AddComponent(index, component);
                }
                else
                {
                    // Removal is legal here only because the guard saw the slot filled; calling
                    // RemoveComponent on an empty slot throws.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 63; presence is the whole state, and no field is read or written.
    /// </summary>
    public bool isDestroyComplete
    {
        get { return HasComponent(63); }
        set
        {
            if (value != isDestroyComplete)
            {
                var index = 63;
                if (value)
                {
                    // Same pool-first choice as the other markers, with destroyDestroyComplete's
                    // shared instance, destroyCompleteComponent, used when nothing is pooled.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : destroyCompleteComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 69; true attaches and false detaches, and the guard skips writes that would
    /// not change presence.
    /// </summary>
    public bool isFighting
    {
        get { return HasComponent(69); }
        set
        {
            if (value != isFighting)
            {
                var index = 69;
                if (value)
                {
                    // An instance put back in the pool by an earlier false write is popped here
                    // first, so toggling on and off reuses objects rather than allocating.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : fightingComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 71, toggled by presence alone.
    /// </summary>
    public bool isForceAttack
    {
        get { return HasComponent(71); }
        set
        {
            // Comparing against the current getter value keeps AddComponent from ever seeing a
            // filled slot 71.
            if (value != isForceAttack)
            {
                var index = 71;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : forceAttackComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 78; read it to test presence and assign it to attach or detach.
    /// </summary>
    public bool isLoadActors
    {
        get { return HasComponent(78); }
        set
        {
            if (value != isLoadActors)
            {
                var index = 78;
                if (value)
                {
                    // Pool for slot 78 first, then the shared loadActorsComponent when the pool is
                    // empty.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : loadActorsComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 81, distinct from the listener list kept in slot 23 under a similar name; the
    /// two are attached and removed independently.
    /// </summary>
    public bool isMoveComplete
    {
        get { return HasComponent(81); }
        set
        {
            if (value != isMoveComplete)
            {
                var index = 81;
                if (value)
                {
                    // With nothing pooled, every entity that sets this true shares the static
                    // moveCompleteComponent.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : moveCompleteComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 83; the getter performs no cast, so it is safe to read at any time.
    /// </summary>
    public bool isMover
    {
        get { return HasComponent(83); }
        set
        {
            // Writing true to an entity that already has slot 83 filled falls through the guard
            // and does nothing.
            if (value != isMover)
            {
                var index = 83;
                if (value)
                {
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : moverComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Marker in slot 100, using the SkillInfo type directly.
    /// </summary>
    public bool isSkillInfo
    {
        get { return HasComponent(100); }
        set
        {
            if (value != isSkillInfo)
            {
                var index = 100;
                if (value)
                {
                    // Same pool-first lookup; the shared skillInfoComponent is attached only when
                    // the slot 100 pool is empty.
                    var componentPool = GetComponentPool(index);
                    var component = (componentPool.Count > 0)
                            ? componentPool.Pop()
                            : skillInfoComponent;

                    AddComponent(index, component);
                }
                else
                {
                    RemoveComponent(index);
                }
            }
        }
    }

    // ActorDeadListener
    public ActorDeadListenerComponent actorDeadListener { get { return (ActorDeadListenerComponent)GetComponent(0); } }
    /// <summary>
    /// Safe presence test for slot 0. The actorDeadListener getter above goes through GetComponent,
    /// which throws on an empty slot, so check this first.
    /// </summary>
    public bool hasActorDeadListener { get { return HasComponent(0); } }

    /// <summary>
    /// Attaches a component that wraps the caller's list object itself, not a copy. The slot must
    /// be empty or the base Entity throws, so the Replace form suits code that cannot be sure.
    /// </summary>
    public void AddActorDeadListener(List<IActorDeadListener> newValue)
    {
        var index = 0;
        // CreateComponent pops a pooled ActorDeadListenerComponent when one exists and otherwise
        // builds a new one. A pooled instance still holds its previous list until the next line
        // overwrites it.
        var component = CreateComponent<ActorDeadListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Valid in either state: it attaches to an empty slot 0, or it swaps out the current
    /// component, sends the old one to the pool and raises a replaced event.
    /// </summary>
    public void ReplaceActorDeadListener(List<IActorDeadListener> newValue)
    {
        var index = 0;
        var component = CreateComponent<ActorDeadListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if slot 0 is already empty; the list the component held is left as it is, not
    /// cleared.
    /// </summary>
    public void RemoveActorDeadListener()
    {
        RemoveComponent(0);
    }

    /// <summary>
    /// Appends one observer, creating the list on first use. Example: with slot 0 empty a new list
    /// [a] is made and attached; a later call with b edits that same list to [a, b] and re-attaches
    /// it. Duplicates are not filtered, so adding a twice stores it twice.
    /// </summary>
    public void AddActorDeadListener(IActorDeadListener value)
    {
        var listeners = hasActorDeadListener ? actorDeadListener.value : new List<IActorDeadListener>();
        listeners.Add(value);
        // Replace rather than Add because the slot may already be filled, and going through
        // Replace raises the entity's change event, which editing the list alone would not.
        ReplaceActorDeadListener(listeners);
    }

    /// <summary>
    /// Requires slot 0 to be filled, since the getter throws otherwise. List.Remove drops only the
    /// first match and ignores an observer that is not there. Example: [a, a] minus a leaves [a]
    /// and is re-attached; [a] minus a leaves an empty list, and the whole component is then
    /// removed unless the flag is false.
    /// </summary>
    public void RemoveActorDeadListener(IActorDeadListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = actorDeadListener.value;
        listeners.Remove(value);
        // Count is read after the removal, so this tests the list's new length; with the flag
        // false an emptied list stays attached and hasActorDeadListener stays true.
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveActorDeadListener();
        }
        else
        {
            ReplaceActorDeadListener(listeners);
        }
    }

    // ActorHierarchy
    public ActorHierarchyComponent actorHierarchy { get { return (ActorHierarchyComponent)GetComponent(35); } }
    /// <summary>
    /// Slot 35 holds HeroInstanceId and Layer; test this before reading actorHierarchy, whose
    /// GetComponent call throws on an empty slot.
    /// </summary>
    public bool hasActorHierarchy { get { return HasComponent(35); } }

    /// <summary>
    /// Throws if slot 35 is filled. Both fields are written onto the possibly pooled instance
    /// before it is attached, so neither keeps a value from its earlier use.
    /// </summary>
    public void AddActorHierarchy(uint newHeroInstanceId, int newLayer)
    {
        var index = 35;
        var component = CreateComponent<ActorHierarchyComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.Layer = newLayer;
        AddComponent(index, component);
    }

    /// <summary>
    /// Fills a fresh instance the same way but works in either state; the base Entity pools the
    /// component it displaces.
    /// </summary>
    public void ReplaceActorHierarchy(uint newHeroInstanceId, int newLayer)
    {
        var index = 35;
        var component = CreateComponent<ActorHierarchyComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.Layer = newLayer;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when slot 35 is empty, so pair it with hasActorHierarchy when presence is uncertain.
    /// </summary>
    public void RemoveActorHierarchy()
    {
        RemoveComponent(35);
    }

    // ActorHierarchyListener
    public ActorHierarchyListenerComponent actorHierarchyListener { get { return (ActorHierarchyListenerComponent)GetComponent(1); } }
    /// <summary>
    /// Slot 1 carries the IActorHierarchyListener list and is independent of the data in slot 35;
    /// either can be present without the other.
    /// </summary>
    public bool hasActorHierarchyListener { get { return HasComponent(1); } }

    /// <summary>
    /// Stores the caller's list by reference, so later edits the caller makes to that list show
    /// through the component.
    /// </summary>
    public void AddActorHierarchyListener(List<IActorHierarchyListener> newValue)
    {
        var index = 1;
        var component = CreateComponent<ActorHierarchyListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Passing the very list that is already attached still produces a new wrapper and a replaced
    /// event, which is how the single-observer overloads below announce their edits.
    /// </summary>
    public void ReplaceActorHierarchyListener(List<IActorHierarchyListener> newValue)
    {
        var index = 1;
        var component = CreateComponent<ActorHierarchyListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Empties slot 1, throwing if it is already empty.
    /// </summary>
    public void RemoveActorHierarchyListener()
    {
        RemoveComponent(1);
    }

    /// <summary>
    /// Uses the attached list when there is one and a new empty list otherwise, so the first call
    /// both creates and attaches the list.
    /// </summary>
    public void AddActorHierarchyListener(IActorHierarchyListener value)
    {
        var listeners = hasActorHierarchyListener ? actorHierarchyListener.value : new List<IActorHierarchyListener>();
        listeners.Add(value);
        ReplaceActorHierarchyListener(listeners);
    }

    /// <summary>
    /// Reads actorHierarchyListener before any presence check, so slot 1 must be filled. With
    /// removeComponentWhenEmpty false, removing the last observer keeps an empty list attached.
    /// </summary>
    public void RemoveActorHierarchyListener(IActorHierarchyListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = actorHierarchyListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveActorHierarchyListener();
        }
        else
        {
            ReplaceActorHierarchyListener(listeners);
        }
    }

    // ActorHp
    public ActorHp actorHp { get { return (ActorHp)GetComponent(36); } }
    /// <summary>
    /// Slot 36; its getter casts to ActorHp, a type named without the Component suffix.
    /// </summary>
    public bool hasActorHp { get { return HasComponent(36); } }

    /// <summary>
    /// Hp is a TrueSync FP fixed-point value, and slot 36 must be empty.
    /// </summary>
    public void AddActorHp(FP newHp)
    {
        var index = 36;
        var component = CreateComponent<ActorHp>(index);
        component.Hp = newHp;
        AddComponent(index, component);
    }

    /// <summary>
    /// The way to change Hp once it exists, because Add throws on a filled slot. Example: an entity
    /// at Hp 100 given 80 ends with a new ActorHp holding 80, while the instance that held 100 goes
    /// back to the pool.
    /// </summary>
    public void ReplaceActorHp(FP newHp)
    {
        var index = 36;
        var component = CreateComponent<ActorHp>(index);
        component.Hp = newHp;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when no ActorHp is attached.
    /// </summary>
    public void RemoveActorHp()
    {
        RemoveComponent(36);
    }

    // ActorHpListener
    public ActorHpListenerComponent actorHpListener { get { return (ActorHpListenerComponent)GetComponent(2); } }
    /// <summary>
    /// Safe test for slot 2, the IActorHpListener list, which lives apart from the Hp value in slot
    /// 36.
    /// </summary>
    public bool hasActorHpListener { get { return HasComponent(2); } }

    /// <summary>
    /// Throws if slot 2 is filled; the list is kept by reference.
    /// </summary>
    public void AddActorHpListener(List<IActorHpListener> newValue)
    {
        var index = 2;
        var component = CreateComponent<ActorHpListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps the slot 2 wrapper and raises the replaced event either way.
    /// </summary>
    public void ReplaceActorHpListener(List<IActorHpListener> newValue)
    {
        var index = 2;
        var component = CreateComponent<ActorHpListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorHpListener()
    {
        RemoveComponent(2);
    }

    /// <summary>
    /// First call on an empty slot makes a one-element list; later calls append to the same list
    /// object and re-attach it.
    /// </summary>
    public void AddActorHpListener(IActorHpListener value)
    {
        var listeners = hasActorHpListener ? actorHpListener.value : new List<IActorHpListener>();
        listeners.Add(value);
        ReplaceActorHpListener(listeners);
    }

    /// <summary>
    /// Slot 2 must be filled. Removing an observer that is not listed leaves Count unchanged, so
    /// the component is re-attached rather than removed unless the list was already empty.
    /// </summary>
    public void RemoveActorHpListener(IActorHpListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = actorHpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveActorHpListener();
        }
        else
        {
            ReplaceActorHpListener(listeners);
        }
    }

    // ActorInstance
    public ActorInstanceComponent actorInstance { get { return (ActorInstanceComponent)GetComponent(37); } }
    /// <summary>
    /// Slot 37 holds the widest record on this entity, eleven values covering ids, references, two
    /// TSVector2 positions, Comp and Properties.
    /// </summary>
    public bool hasActorInstance { get { return HasComponent(37); } }

    /// <summary>
    /// Throws if slot 37 is filled. All eleven arguments are written onto the instance, so a pooled
    /// one carries none of its earlier values in these fields.
    /// </summary>
    public void AddActorInstance(uint newInstanceId, ActorData newActorRef, ActorLvlData newActorLvlRef, int newAiRefId, int newArmyRefID, int newBattlegroundID, int newTeamIndex, TSVector2 newBirthPos, TSVector2 newPreparePos, Comp newComp, ActorProperties newProperties)
    {
        var index = 37;
        var component = CreateComponent<ActorInstanceComponent>(index);
        component.InstanceId = newInstanceId;
        component.ActorRef = newActorRef;
        component.ActorLvlRef = newActorLvlRef;
        component.AiRefId = newAiRefId;
        component.ArmyRefID = newArmyRefID;
        component.BattlegroundID = newBattlegroundID;
        component.TeamIndex = newTeamIndex;
        component.BirthPos = newBirthPos;
        component.PreparePos = newPreparePos;
        component.Comp = newComp;
        component.Properties = newProperties;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same eleven assignments followed by ReplaceComponent. Even to change one value, callers pass
    /// every other one again, since each is overwritten.
    /// </summary>
    public void ReplaceActorInstance(uint newInstanceId, ActorData newActorRef, ActorLvlData newActorLvlRef, int newAiRefId, int newArmyRefID, int newBattlegroundID, int newTeamIndex, TSVector2 newBirthPos, TSVector2 newPreparePos, Comp newComp, ActorProperties newProperties)
    {
        var index = 37;
        var component = CreateComponent<ActorInstanceComponent>(index);
        component.InstanceId = newInstanceId;
        component.ActorRef = newActorRef;
        component.ActorLvlRef = newActorLvlRef;
        component.AiRefId = newAiRefId;
        component.ArmyRefID = newArmyRefID;
        component.BattlegroundID = newBattlegroundID;
        component.TeamIndex = newTeamIndex;
        component.BirthPos = newBirthPos;
        component.PreparePos = newPreparePos;
        component.Comp = newComp;
        component.Properties = newProperties;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when slot 37 is empty.
    /// </summary>
    public void RemoveActorInstance()
    {
        RemoveComponent(37);
    }

    // ActorOnPlaceMark
    public ActorOnPlaceMarkComponent actorOnPlaceMark { get { return (ActorOnPlaceMarkComponent)GetComponent(38); } }
    /// <summary>
    /// Slot 38 holds the single IsOnPlace flag. Because it is a data component rather than a
    /// marker, the slot can be present with IsOnPlace false.
    /// </summary>
    public bool hasActorOnPlaceMark { get { return HasComponent(38); } }

    /// <summary>
    /// Fails on a filled slot; use the Replace form to flip IsOnPlace later.
    /// </summary>
    public void AddActorOnPlaceMark(bool newIsOnPlace)
    {
        var index = 38;
        var component = CreateComponent<ActorOnPlaceMarkComponent>(index);
        component.IsOnPlace = newIsOnPlace;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new instance carrying IsOnPlace and swaps it in, pooling the previous one if there
    /// was one.
    /// </summary>
    public void ReplaceActorOnPlaceMark(bool newIsOnPlace)
    {
        var index = 38;
        var component = CreateComponent<ActorOnPlaceMarkComponent>(index);
        component.IsOnPlace = newIsOnPlace;
        ReplaceComponent(index, component);
    }

    public void RemoveActorOnPlaceMark()
    {
        RemoveComponent(38);
    }

    // ActorSp
    public ActorSp actorSp { get { return (ActorSp)GetComponent(39); } }
    /// <summary>
    /// Slot 39; the getter casts to ActorSp, which has no Component suffix.
    /// </summary>
    public bool hasActorSp { get { return HasComponent(39); } }

    /// <summary>
    /// Sp is an FP value; slot 39 must be empty.
    /// </summary>
    public void AddActorSp(FP newSp)
    {
        var index = 39;
        var component = CreateComponent<ActorSp>(index);
        component.Sp = newSp;
        AddComponent(index, component);
    }

    /// <summary>
    /// Updates Sp whether or not slot 39 is filled. Example: Sp 30 replaced with 45 leaves a new
    /// ActorSp holding 45 attached.
    /// </summary>
    public void ReplaceActorSp(FP newSp)
    {
        var index = 39;
        var component = CreateComponent<ActorSp>(index);
        component.Sp = newSp;
        ReplaceComponent(index, component);
    }

    public void RemoveActorSp()
    {
        RemoveComponent(39);
    }

    // ActorSpListener
    public ActorSpListenerComponent actorSpListener { get { return (ActorSpListenerComponent)GetComponent(3); } }
    /// <summary>
    /// Slot 3 carries the IActorSpListener list, separate from the value in slot 39.
    /// </summary>
    public bool hasActorSpListener { get { return HasComponent(3); } }

    public void AddActorSpListener(List<IActorSpListener> newValue)
    {
        var index = 3;
        var component = CreateComponent<ActorSpListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list and attaches or swaps it in; the list is not copied.
    /// </summary>
    public void ReplaceActorSpListener(List<IActorSpListener> newValue)
    {
        var index = 3;
        var component = CreateComponent<ActorSpListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorSpListener()
    {
        RemoveComponent(3);
    }

    /// <summary>
    /// Takes the existing list when slot 3 is filled and a new one otherwise, appends, then
    /// re-attaches through Replace.
    /// </summary>
    public void AddActorSpListener(IActorSpListener value)
    {
        var listeners = hasActorSpListener ? actorSpListener.value : new List<IActorSpListener>();
        listeners.Add(value);
        ReplaceActorSpListener(listeners);
    }

    /// <summary>
    /// Slot 3 must be filled. Only the first matching observer is removed; the component is dropped
    /// only when the list is empty and the flag is true.
    /// </summary>
    public void RemoveActorSpListener(IActorSpListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = actorSpListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveActorSpListener();
        }
        else
        {
            ReplaceActorSpListener(listeners);
        }
    }

    // ActorState
    public ActorStateComponent actorState { get { return (ActorStateComponent)GetComponent(40); } }
    /// <summary>
    /// Slot 40 holds an SLGGame.ESLGActorState value.
    /// </summary>
    public bool hasActorState { get { return HasComponent(40); } }

    /// <summary>
    /// Throws if slot 40 is filled; later state changes go through the Replace form.
    /// </summary>
    public void AddActorState(SLGGame.ESLGActorState newActorState)
    {
        var index = 40;
        var component = CreateComponent<ActorStateComponent>(index);
        component.ActorState = newActorState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new instance carrying the state. The replaced event fires even when the new state
    /// equals the old one, because nothing here compares them.
    /// </summary>
    public void ReplaceActorState(SLGGame.ESLGActorState newActorState)
    {
        var index = 40;
        var component = CreateComponent<ActorStateComponent>(index);
        component.ActorState = newActorState;
        ReplaceComponent(index, component);
    }

    public void RemoveActorState()
    {
        RemoveComponent(40);
    }

    // ActorStateListener
    public ActorStateListenerComponent actorStateListener { get { return (ActorStateListenerComponent)GetComponent(4); } }
    /// <summary>
    /// Slot 4 carries the IActorStateListener list.
    /// </summary>
    public bool hasActorStateListener { get { return HasComponent(4); } }

    public void AddActorStateListener(List<IActorStateListener> newValue)
    {
        var index = 4;
        var component = CreateComponent<ActorStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps the wrapper around the given list in either state.
    /// </summary>
    public void ReplaceActorStateListener(List<IActorStateListener> newValue)
    {
        var index = 4;
        var component = CreateComponent<ActorStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorStateListener()
    {
        RemoveComponent(4);
    }

    /// <summary>
    /// Appends without checking for duplicates. Example: adding x to [x] gives [x, x], and a later
    /// single removal of x still leaves [x].
    /// </summary>
    public void AddActorStateListener(IActorStateListener value)
    {
        var listeners = hasActorStateListener ? actorStateListener.value : new List<IActorStateListener>();
        listeners.Add(value);
        ReplaceActorStateListener(listeners);
    }

    /// <summary>
    /// Slot 4 must be filled when this runs, because the getter is read first.
    /// </summary>
    public void RemoveActorStateListener(IActorStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = actorStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveActorStateListener();
        }
        else
        {
            ReplaceActorStateListener(listeners);
        }
    }

    // ActorType
    public ActorTypeComponent actorType { get { return (ActorTypeComponent)GetComponent(41); } }
    /// <summary>
    /// Slot 41 holds an SLGGame.RefData.EnumActorType in the field named Value.
    /// </summary>
    public bool hasActorType { get { return HasComponent(41); } }

    /// <summary>
    /// Throws if slot 41 is filled.
    /// </summary>
    public void AddActorType(SLGGame.RefData.EnumActorType newValue)
    {
        var index = 41;
        var component = CreateComponent<ActorTypeComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes Value onto a fresh or pooled instance and replaces whatever slot 41 held.
    /// </summary>
    public void ReplaceActorType(SLGGame.RefData.EnumActorType newValue)
    {
        var index = 41;
        var component = CreateComponent<ActorTypeComponent>(index);
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveActorType()
    {
        RemoveComponent(41);
    }

    // AddHeroStatus
    public AddHeroStatusComponent addHeroStatus { get { return (AddHeroStatusComponent)GetComponent(42); } }
    /// <summary>
    /// Slot 42 pairs a HeroInstanceId with an SLGGame.RefData.Buff.
    /// </summary>
    public bool hasAddHeroStatus { get { return HasComponent(42); } }

    /// <summary>
    /// Both fields are set before attaching; slot 42 must be empty.
    /// </summary>
    public void AddAddHeroStatus(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo)
    {
        var index = 42;
        var component = CreateComponent<AddHeroStatusComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Usable whether or not slot 42 is filled; the old component, if any, returns to the pool.
    /// </summary>
    public void ReplaceAddHeroStatus(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo)
    {
        var index = 42;
        var component = CreateComponent<AddHeroStatusComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveAddHeroStatus()
    {
        RemoveComponent(42);
    }

    // AddHeroStatusListener
    public AddHeroStatusListenerComponent addHeroStatusListener { get { return (AddHeroStatusListenerComponent)GetComponent(5); } }
    /// <summary>
    /// Slot 5 carries the IAddHeroStatusListener list.
    /// </summary>
    public bool hasAddHeroStatusListener { get { return HasComponent(5); } }

    /// <summary>
    /// Throws on a filled slot 5; the list is stored by reference.
    /// </summary>
    public void AddAddHeroStatusListener(List<IAddHeroStatusListener> newValue)
    {
        var index = 5;
        var component = CreateComponent<AddHeroStatusListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAddHeroStatusListener(List<IAddHeroStatusListener> newValue)
    {
        var index = 5;
        var component = CreateComponent<AddHeroStatusListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAddHeroStatusListener()
    {
        RemoveComponent(5);
    }

    /// <summary>
    /// Creates the list on first use, appends, then re-attaches it through Replace so a replaced
    /// event is raised.
    /// </summary>
    public void AddAddHeroStatusListener(IAddHeroStatusListener value)
    {
        var listeners = hasAddHeroStatusListener ? addHeroStatusListener.value : new List<IAddHeroStatusListener>();
        listeners.Add(value);
        ReplaceAddHeroStatusListener(listeners);
    }

    /// <summary>
    /// Reads the attached list without a presence check, so slot 5 must be filled. An unlisted
    /// observer changes nothing, and the list is then re-attached or removed according to its
    /// Count.
    /// </summary>
    public void RemoveAddHeroStatusListener(IAddHeroStatusListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = addHeroStatusListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveAddHeroStatusListener();
        }
        else
        {
            ReplaceAddHeroStatusListener(listeners);
        }
    }

    // AI
    public AIComponent aI { get { return (AIComponent)GetComponent(43); } }
    /// <summary>
    /// Slot 43 pairs an int Id with a MainAIRef held in the field aiRef.
    /// </summary>
    public bool hasAI { get { return HasComponent(43); } }

    /// <summary>
    /// Throws if slot 43 is filled; both fields are overwritten on the pooled or new instance.
    /// </summary>
    public void AddAI(int newId, MainAIRef newAiRef)
    {
        var index = 43;
        var component = CreateComponent<AIComponent>(index);
        component.Id = newId;
        component.aiRef = newAiRef;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the Id and aiRef pair together; there is no form that changes only one of them.
    /// </summary>
    public void ReplaceAI(int newId, MainAIRef newAiRef)
    {
        var index = 43;
        var component = CreateComponent<AIComponent>(index);
        component.Id = newId;
        component.aiRef = newAiRef;
        ReplaceComponent(index, component);
    }

    public void RemoveAI()
    {
        RemoveComponent(43);
    }

    // AngerSkillChg
    public AngerSkillChgComponent angerSkillChg { get { return (AngerSkillChgComponent)GetComponent(45); } }
    /// <summary>
    /// Slot 45 holds HeroInstanceId and an FP value in the field AngerVale.
    /// </summary>
    public bool hasAngerSkillChg { get { return HasComponent(45); } }

    /// <summary>
    /// Throws if slot 45 is filled.
    /// </summary>
    public void AddAngerSkillChg(uint newHeroInstanceId, FP newAngerVale)
    {
        var index = 45;
        var component = CreateComponent<AngerSkillChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.AngerVale = newAngerVale;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps both fields in as one new component.
    /// </summary>
    public void ReplaceAngerSkillChg(uint newHeroInstanceId, FP newAngerVale)
    {
        var index = 45;
        var component = CreateComponent<AngerSkillChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.AngerVale = newAngerVale;
        ReplaceComponent(index, component);
    }

    public void RemoveAngerSkillChg()
    {
        RemoveComponent(45);
    }

    // AngerSkillChgListener
    public AngerSkillChgListenerComponent angerSkillChgListener { get { return (AngerSkillChgListenerComponent)GetComponent(6); } }
    /// <summary>
    /// Slot 6 carries the IAngerSkillChgListener list.
    /// </summary>
    public bool hasAngerSkillChgListener { get { return HasComponent(6); } }

    public void AddAngerSkillChgListener(List<IAngerSkillChgListener> newValue)
    {
        var index = 6;
        var component = CreateComponent<AngerSkillChgListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps and attaches or swaps the given list in either state.
    /// </summary>
    public void ReplaceAngerSkillChgListener(List<IAngerSkillChgListener> newValue)
    {
        var index = 6;
        var component = CreateComponent<AngerSkillChgListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAngerSkillChgListener()
    {
        RemoveComponent(6);
    }

    /// <summary>
    /// Appends to the existing list or to a new one, then pushes it back through Replace.
    /// </summary>
    public void AddAngerSkillChgListener(IAngerSkillChgListener value)
    {
        var listeners = hasAngerSkillChgListener ? angerSkillChgListener.value : new List<IAngerSkillChgListener>();
        listeners.Add(value);
        ReplaceAngerSkillChgListener(listeners);
    }

    /// <summary>
    /// Slot 6 must be filled. With the default flag, removing the last observer removes the
    /// component, so hasAngerSkillChgListener turns false.
    /// </summary>
    public void RemoveAngerSkillChgListener(IAngerSkillChgListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = angerSkillChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveAngerSkillChgListener();
        }
        else
        {
            ReplaceAngerSkillChgListener(listeners);
        }
    }

    // AttackerGSSwitch
    public AttackerGSSwitchComponent attackerGSSwitch { get { return (AttackerGSSwitchComponent)GetComponent(46); } }
    /// <summary>
    /// Slot 46 holds the IsAttackerGSOpen flag and the FP AttackerOpenTime.
    /// </summary>
    public bool hasAttackerGSSwitch { get { return HasComponent(46); } }

    /// <summary>
    /// Throws if slot 46 is filled; both values are set before attaching.
    /// </summary>
    public void AddAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime)
    {
        var index = 46;
        var component = CreateComponent<AttackerGSSwitchComponent>(index);
        component.IsAttackerGSOpen = newIsAttackerGSOpen;
        component.AttackerOpenTime = newAttackerOpenTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both values are always replaced together, so callers supply the current time again even when
    /// only the flag changes.
    /// </summary>
    public void ReplaceAttackerGSSwitch(bool newIsAttackerGSOpen, FP newAttackerOpenTime)
    {
        var index = 46;
        var component = CreateComponent<AttackerGSSwitchComponent>(index);
        component.IsAttackerGSOpen = newIsAttackerGSOpen;
        component.AttackerOpenTime = newAttackerOpenTime;
        ReplaceComponent(index, component);
    }

    public void RemoveAttackerGSSwitch()
    {
        RemoveComponent(46);
    }

    // AttackerGSSwitchListener
    public AttackerGSSwitchListenerComponent attackerGSSwitchListener { get { return (AttackerGSSwitchListenerComponent)GetComponent(7); } }
    /// <summary>
    /// Slot 7 carries the IAttackerGSSwitchListener list.
    /// </summary>
    public bool hasAttackerGSSwitchListener { get { return HasComponent(7); } }

    public void AddAttackerGSSwitchListener(List<IAttackerGSSwitchListener> newValue)
    {
        var index = 7;
        var component = CreateComponent<AttackerGSSwitchListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works in either state and raises a replaced event each time.
    /// </summary>
    public void ReplaceAttackerGSSwitchListener(List<IAttackerGSSwitchListener> newValue)
    {
        var index = 7;
        var component = CreateComponent<AttackerGSSwitchListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAttackerGSSwitchListener()
    {
        RemoveComponent(7);
    }

    /// <summary>
    /// Appends to the list in slot 7, creating it when the slot is empty.
    /// </summary>
    public void AddAttackerGSSwitchListener(IAttackerGSSwitchListener value)
    {
        var listeners = hasAttackerGSSwitchListener ? attackerGSSwitchListener.value : new List<IAttackerGSSwitchListener>();
        listeners.Add(value);
        ReplaceAttackerGSSwitchListener(listeners);
    }

    /// <summary>
    /// Slot 7 must be filled; only the first match is removed.
    /// </summary>
    public void RemoveAttackerGSSwitchListener(IAttackerGSSwitchListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = attackerGSSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveAttackerGSSwitchListener();
        }
        else
        {
            ReplaceAttackerGSSwitchListener(listeners);
        }
    }

    // Attacktarget
    public AttacktargetComponent attacktarget { get { return (AttacktargetComponent)GetComponent(47); } }
    /// <summary>
    /// Slot 47 holds a single uint AttackTargetId.
    /// </summary>
    public bool hasAttacktarget { get { return HasComponent(47); } }

    /// <summary>
    /// Throws if slot 47 is filled.
    /// </summary>
    public void AddAttacktarget(uint newAttackTargetId)
    {
        var index = 47;
        var component = CreateComponent<AttacktargetComponent>(index);
        component.AttackTargetId = newAttackTargetId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Retargets in either state. Example: switching from id 12 to id 30 leaves a new component
    /// holding 30, and the one holding 12 is pooled.
    /// </summary>
    public void ReplaceAttacktarget(uint newAttackTargetId)
    {
        var index = 47;
        var component = CreateComponent<AttacktargetComponent>(index);
        component.AttackTargetId = newAttackTargetId;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when slot 47 is empty.
    /// </summary>
    public void RemoveAttacktarget()
    {
        RemoveComponent(47);
    }

    // AutoFight
    public AutoFightComponent autoFight { get { return (AutoFightComponent)GetComponent(48); } }
    /// <summary>
    /// Slot 48 holds the IsAutoFight flag; the slot can be present with the flag false.
    /// </summary>
    public bool hasAutoFight { get { return HasComponent(48); } }

    /// <summary>
    /// Throws if slot 48 is filled.
    /// </summary>
    public void AddAutoFight(bool newIsAutoFight)
    {
        var index = 48;
        var component = CreateComponent<AutoFightComponent>(index);
        component.IsAutoFight = newIsAutoFight;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in a component carrying IsAutoFight.
    /// </summary>
    public void ReplaceAutoFight(bool newIsAutoFight)
    {
        var index = 48;
        var component = CreateComponent<AutoFightComponent>(index);
        component.IsAutoFight = newIsAutoFight;
        ReplaceComponent(index, component);
    }

    public void RemoveAutoFight()
    {
        RemoveComponent(48);
    }

    // Battle
    public BattleComponent battle { get { return (BattleComponent)GetComponent(49); } }
    /// <summary>
    /// Slot 49 holds ten values, among them a List of ActorCreateInfo and two PlayrerBattleInfo
    /// records.
    /// </summary>
    public bool hasBattle { get { return HasComponent(49); } }

    /// <summary>
    /// Throws if slot 49 is filled. ActorCreateInfoList is stored by reference, so the caller and
    /// the component share one list.
    /// </summary>
    public void AddBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<ActorCreateInfo> newActorCreateInfoList, PlayrerBattleInfo newAttackInfo, PlayrerBattleInfo newDefenceInfo)
    {
        var index = 49;
        var component = CreateComponent<BattleComponent>(index);
        component.Index = newIndex;
        component.AdditionInfo = newAdditionInfo;
        component.HasView = newHasView;
        component.LevleId = newLevleId;
        component.TeamId = newTeamId;
        component.MaxBattleNum = newMaxBattleNum;
        component.BattleType = newBattleType;
        component.ActorCreateInfoList = newActorCreateInfoList;
        component.AttackInfo = newAttackInfo;
        component.DefenceInfo = newDefenceInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all ten fields, so any value not meant to change must be passed again, including
    /// the shared list.
    /// </summary>
    public void ReplaceBattle(int newIndex, int newAdditionInfo, bool newHasView, int newLevleId, int newTeamId, int newMaxBattleNum, int newBattleType, List<ActorCreateInfo> newActorCreateInfoList, PlayrerBattleInfo newAttackInfo, PlayrerBattleInfo newDefenceInfo)
    {
        var index = 49;
        var component = CreateComponent<BattleComponent>(index);
        component.Index = newIndex;
        component.AdditionInfo = newAdditionInfo;
        component.HasView = newHasView;
        component.LevleId = newLevleId;
        component.TeamId = newTeamId;
        component.MaxBattleNum = newMaxBattleNum;
        component.BattleType = newBattleType;
        component.ActorCreateInfoList = newActorCreateInfoList;
        component.AttackInfo = newAttackInfo;
        component.DefenceInfo = newDefenceInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveBattle()
    {
        // Throws when slot 49 is empty.
        RemoveComponent(49);
    }

    // BattleGroundState
    public BattleGroundStateComponent battleGroundState { get { return (BattleGroundStateComponent)GetComponent(50); } }
    /// <summary>
    /// Slot 50 holds a single int, CurBattleGround.
    /// </summary>
    public bool hasBattleGroundState { get { return HasComponent(50); } }

    /// <summary>
    /// Throws if slot 50 is filled.
    /// </summary>
    public void AddBattleGroundState(int newCurBattleGround)
    {
        var index = 50;
        var component = CreateComponent<BattleGroundStateComponent>(index);
        component.CurBattleGround = newCurBattleGround;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces CurBattleGround in either state and raises a replaced event even for an unchanged
    /// number.
    /// </summary>
    public void ReplaceBattleGroundState(int newCurBattleGround)
    {
        var index = 50;
        var component = CreateComponent<BattleGroundStateComponent>(index);
        component.CurBattleGround = newCurBattleGround;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleGroundState()
    {
        RemoveComponent(50);
    }

    // BattleGroundStateListener
    public BattleGroundStateListenerComponent battleGroundStateListener { get { return (BattleGroundStateListenerComponent)GetComponent(8); } }
    /// <summary>
    /// Slot 8 carries the IBattleGroundStateListener list.
    /// </summary>
    public bool hasBattleGroundStateListener { get { return HasComponent(8); } }

    public void AddBattleGroundStateListener(List<IBattleGroundStateListener> newValue)
    {
        var index = 8;
        var component = CreateComponent<BattleGroundStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps the wrapper around the given list.
    /// </summary>
    public void ReplaceBattleGroundStateListener(List<IBattleGroundStateListener> newValue)
    {
        var index = 8;
        var component = CreateComponent<BattleGroundStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleGroundStateListener()
    {
        RemoveComponent(8);
    }

    /// <summary>
    /// Appends, creating the list on first use, and re-attaches it through Replace.
    /// </summary>
    public void AddBattleGroundStateListener(IBattleGroundStateListener value)
    {
        var listeners = hasBattleGroundStateListener ? battleGroundStateListener.value : new List<IBattleGroundStateListener>();
        listeners.Add(value);
        ReplaceBattleGroundStateListener(listeners);
    }

    /// <summary>
    /// Slot 8 must be filled before this runs, since the getter throws on an empty slot.
    /// </summary>
    public void RemoveBattleGroundStateListener(IBattleGroundStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = battleGroundStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBattleGroundStateListener();
        }
        else
        {
            ReplaceBattleGroundStateListener(listeners);
        }
    }

    // BattleProces
    public BattleProcesComponent battleProces { get { return (BattleProcesComponent)GetComponent(51); } }
    /// <summary>
    /// Slot 51 holds BattleProceType, whose type is BattleProces.
    /// </summary>
    public bool hasBattleProces { get { return HasComponent(51); } }

    /// <summary>
    /// Throws if slot 51 is filled.
    /// </summary>
    public void AddBattleProces(BattleProces newBattleProceType)
    {
        var index = 51;
        var component = CreateComponent<BattleProcesComponent>(index);
        component.BattleProceType = newBattleProceType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in the new BattleProces value in either state.
    /// </summary>
    public void ReplaceBattleProces(BattleProces newBattleProceType)
    {
        var index = 51;
        var component = CreateComponent<BattleProcesComponent>(index);
        component.BattleProceType = newBattleProceType;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleProces()
    {
        RemoveComponent(51);
    }

    // BattleProcesListener
    public BattleProcesListenerComponent battleProcesListener { get { return (BattleProcesListenerComponent)GetComponent(9); } }
    /// <summary>
    /// Slot 9 carries the IBattleProcesListener list.
    /// </summary>
    public bool hasBattleProcesListener { get { return HasComponent(9); } }

    public void AddBattleProcesListener(List<IBattleProcesListener> newValue)
    {
        var index = 9;
        var component = CreateComponent<BattleProcesListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list, which is not copied, and attaches or swaps it in.
    /// </summary>
    public void ReplaceBattleProcesListener(List<IBattleProcesListener> newValue)
    {
        var index = 9;
        var component = CreateComponent<BattleProcesListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleProcesListener()
    {
        RemoveComponent(9);
    }

    /// <summary>
    /// First call creates a one-element list; later calls grow the same list object.
    /// </summary>
    public void AddBattleProcesListener(IBattleProcesListener value)
    {
        var listeners = hasBattleProcesListener ? battleProcesListener.value : new List<IBattleProcesListener>();
        listeners.Add(value);
        ReplaceBattleProcesListener(listeners);
    }

    /// <summary>
    /// Slot 9 must be filled; with the flag false an emptied list stays attached.
    /// </summary>
    public void RemoveBattleProcesListener(IBattleProcesListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = battleProcesListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBattleProcesListener();
        }
        else
        {
            ReplaceBattleProcesListener(listeners);
        }
    }

    // BattleState
    public BattleStateComponent battleState { get { return (BattleStateComponent)GetComponent(52); } }
    /// <summary>
    /// Slot 52 pairs a BattleState value with the Victory flag.
    /// </summary>
    public bool hasBattleState { get { return HasComponent(52); } }

    /// <summary>
    /// Throws if slot 52 is filled.
    /// </summary>
    public void AddBattleState(BattleState newBattleState, bool newVictory)
    {
        var index = 52;
        var component = CreateComponent<BattleStateComponent>(index);
        component.BattleState = newBattleState;
        component.Victory = newVictory;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both fields change together; the replaced event fires whether or not either differs from
    /// before.
    /// </summary>
    public void ReplaceBattleState(BattleState newBattleState, bool newVictory)
    {
        var index = 52;
        var component = CreateComponent<BattleStateComponent>(index);
        component.BattleState = newBattleState;
        component.Victory = newVictory;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleState()
    {
        RemoveComponent(52);
    }

    // BattleStateListener
    public BattleStateListenerComponent battleStateListener { get { return (BattleStateListenerComponent)GetComponent(10); } }
    /// <summary>
    /// Slot 10 carries the IBattleStateListener list.
    /// </summary>
    public bool hasBattleStateListener { get { return HasComponent(10); } }

    public void AddBattleStateListener(List<IBattleStateListener> newValue)
    {
        var index = 10;
        var component = CreateComponent<BattleStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps the wrapper in either state.
    /// </summary>
    public void ReplaceBattleStateListener(List<IBattleStateListener> newValue)
    {
        var index = 10;
        var component = CreateComponent<BattleStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBattleStateListener()
    {
        RemoveComponent(10);
    }

    /// <summary>
    /// Appends without filtering duplicates and re-attaches through Replace.
    /// </summary>
    public void AddBattleStateListener(IBattleStateListener value)
    {
        var listeners = hasBattleStateListener ? battleStateListener.value : new List<IBattleStateListener>();
        listeners.Add(value);
        ReplaceBattleStateListener(listeners);
    }

    /// <summary>
    /// Slot 10 must be filled; an observer that is absent from the list leaves it unchanged.
    /// </summary>
    public void RemoveBattleStateListener(IBattleStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = battleStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBattleStateListener();
        }
        else
        {
            ReplaceBattleStateListener(listeners);
        }
    }

    // BuffAddNotice
    public BuffAddNoticeComponent buffAddNotice { get { return (BuffAddNoticeComponent)GetComponent(53); } }
    /// <summary>
    /// Slot 53 holds eight values, including two instance ids, a long BuffID, an
    /// SLGGame.RefData.Effect and two FP times.
    /// </summary>
    public bool hasBuffAddNotice { get { return HasComponent(53); } }

    /// <summary>
    /// Throws if slot 53 is filled; every argument is written before attaching.
    /// </summary>
    public void AddBuffAddNotice(uint newCastInstanceId, uint newInjuredInstanceId, int newSkillID, long newBuffID, SLGGame.RefData.Effect newEffectInfo, FP newStartTime, FP newDurationTime, bool newIsCastSkill)
    {
        var index = 53;
        var component = CreateComponent<BuffAddNoticeComponent>(index);
        component.CastInstanceId = newCastInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.SkillID = newSkillID;
        component.BuffID = newBuffID;
        component.EffectInfo = newEffectInfo;
        component.StartTime = newStartTime;
        component.DurationTime = newDurationTime;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all eight fields, so StartTime and DurationTime must be passed again even when they
    /// are unchanged.
    /// </summary>
    public void ReplaceBuffAddNotice(uint newCastInstanceId, uint newInjuredInstanceId, int newSkillID, long newBuffID, SLGGame.RefData.Effect newEffectInfo, FP newStartTime, FP newDurationTime, bool newIsCastSkill)
    {
        var index = 53;
        var component = CreateComponent<BuffAddNoticeComponent>(index);
        component.CastInstanceId = newCastInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.SkillID = newSkillID;
        component.BuffID = newBuffID;
        component.EffectInfo = newEffectInfo;
        component.StartTime = newStartTime;
        component.DurationTime = newDurationTime;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffAddNotice()
    {
        RemoveComponent(53);
    }

    // BuffAddNoticeListener
    public BuffAddNoticeListenerComponent buffAddNoticeListener { get { return (BuffAddNoticeListenerComponent)GetComponent(11); } }
    /// <summary>
    /// Slot 11 carries the IBuffAddNoticeListener list.
    /// </summary>
    public bool hasBuffAddNoticeListener { get { return HasComponent(11); } }

    public void AddBuffAddNoticeListener(List<IBuffAddNoticeListener> newValue)
    {
        var index = 11;
        var component = CreateComponent<BuffAddNoticeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceBuffAddNoticeListener(List<IBuffAddNoticeListener> newValue)
    {
        var index = 11;
        var component = CreateComponent<BuffAddNoticeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffAddNoticeListener()
    {
        RemoveComponent(11);
    }

    /// <summary>
    /// Uses the attached list when slot 11 is filled, otherwise a new one.
    /// </summary>
    public void AddBuffAddNoticeListener(IBuffAddNoticeListener value)
    {
        var listeners = hasBuffAddNoticeListener ? buffAddNoticeListener.value : new List<IBuffAddNoticeListener>();
        listeners.Add(value);
        ReplaceBuffAddNoticeListener(listeners);
    }

    /// <summary>
    /// Slot 11 must be filled. Example: [p, q] minus p leaves [q] and is re-attached.
    /// </summary>
    public void RemoveBuffAddNoticeListener(IBuffAddNoticeListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = buffAddNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBuffAddNoticeListener();
        }
        else
        {
            ReplaceBuffAddNoticeListener(listeners);
        }
    }

    // BuffDisappearNotice
    public BuffDisappearNoticeComponent buffDisappearNotice { get { return (BuffDisappearNoticeComponent)GetComponent(54); } }
    /// <summary>
    /// Slot 54 pairs HeroInstanceId with a long BuffID.
    /// </summary>
    public bool hasBuffDisappearNotice { get { return HasComponent(54); } }

    /// <summary>
    /// Throws if slot 54 is filled.
    /// </summary>
    public void AddBuffDisappearNotice(uint newHeroInstanceId, long newBuffID)
    {
        var index = 54;
        var component = CreateComponent<BuffDisappearNoticeComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffID = newBuffID;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both values together in either state.
    /// </summary>
    public void ReplaceBuffDisappearNotice(uint newHeroInstanceId, long newBuffID)
    {
        var index = 54;
        var component = CreateComponent<BuffDisappearNoticeComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffID = newBuffID;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffDisappearNotice()
    {
        RemoveComponent(54);
    }

    // BuffDisappearNoticeListener
    public BuffDisappearNoticeListenerComponent buffDisappearNoticeListener { get { return (BuffDisappearNoticeListenerComponent)GetComponent(12); } }
    /// <summary>
    /// Slot 12 carries the IBuffDisappearNoticeListener list.
    /// </summary>
    public bool hasBuffDisappearNoticeListener { get { return HasComponent(12); } }

    public void AddBuffDisappearNoticeListener(List<IBuffDisappearNoticeListener> newValue)
    {
        var index = 12;
        var component = CreateComponent<BuffDisappearNoticeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps the given list by reference and attaches or swaps it.
    /// </summary>
    public void ReplaceBuffDisappearNoticeListener(List<IBuffDisappearNoticeListener> newValue)
    {
        var index = 12;
        var component = CreateComponent<BuffDisappearNoticeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffDisappearNoticeListener()
    {
        RemoveComponent(12);
    }

    /// <summary>
    /// Appends to the existing or a new list, then re-attaches it.
    /// </summary>
    public void AddBuffDisappearNoticeListener(IBuffDisappearNoticeListener value)
    {
        var listeners = hasBuffDisappearNoticeListener ? buffDisappearNoticeListener.value : new List<IBuffDisappearNoticeListener>();
        listeners.Add(value);
        ReplaceBuffDisappearNoticeListener(listeners);
    }

    /// <summary>
    /// Slot 12 must be filled; the component is removed only when the list ends up empty and the
    /// flag is true.
    /// </summary>
    public void RemoveBuffDisappearNoticeListener(IBuffDisappearNoticeListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = buffDisappearNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBuffDisappearNoticeListener();
        }
        else
        {
            ReplaceBuffDisappearNoticeListener(listeners);
        }
    }

    // BuffManage
    public BuffManageComponent buffManage { get { return (BuffManageComponent)GetComponent(55); } }
    /// <summary>
    /// Slot 55 holds HeroInstanceId and a Dictionary of BuffInfo keyed by long.
    /// </summary>
    public bool hasBuffManage { get { return HasComponent(55); } }

    /// <summary>
    /// Throws if slot 55 is filled. The dictionary is stored by reference, so entries the caller
    /// adds later appear in the component without any Replace.
    /// </summary>
    public void AddBuffManage(uint newHeroInstanceId, Dictionary<long, BuffInfo> newBuffDic)
    {
        var index = 55;
        var component = CreateComponent<BuffManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffDic = newBuffDic;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new wrapper; edits made to the dictionary in place raise no event, while this
    /// call does.
    /// </summary>
    public void ReplaceBuffManage(uint newHeroInstanceId, Dictionary<long, BuffInfo> newBuffDic)
    {
        var index = 55;
        var component = CreateComponent<BuffManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffDic = newBuffDic;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffManage()
    {
        RemoveComponent(55);
    }

    // BuffManageListener
    public BuffManageListenerComponent buffManageListener { get { return (BuffManageListenerComponent)GetComponent(13); } }
    /// <summary>
    /// Slot 13 carries the IBuffManageListener list.
    /// </summary>
    public bool hasBuffManageListener { get { return HasComponent(13); } }

    public void AddBuffManageListener(List<IBuffManageListener> newValue)
    {
        var index = 13;
        var component = CreateComponent<BuffManageListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceBuffManageListener(List<IBuffManageListener> newValue)
    {
        var index = 13;
        var component = CreateComponent<BuffManageListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffManageListener()
    {
        RemoveComponent(13);
    }

    /// <summary>
    /// Creates the list when slot 13 is empty, appends, then re-attaches.
    /// </summary>
    public void AddBuffManageListener(IBuffManageListener value)
    {
        var listeners = hasBuffManageListener ? buffManageListener.value : new List<IBuffManageListener>();
        listeners.Add(value);
        ReplaceBuffManageListener(listeners);
    }

    /// <summary>
    /// Slot 13 must be filled; only the first matching observer is removed.
    /// </summary>
    public void RemoveBuffManageListener(IBuffManageListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = buffManageListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveBuffManageListener();
        }
        else
        {
            ReplaceBuffManageListener(listeners);
        }
    }

    // BuffProperties
    public BuffPropertiesComponent buffProperties { get { return (BuffPropertiesComponent)GetComponent(56); } }
    /// <summary>
    /// Slot 56 pairs HeroInstanceId with an ActorProperties value named BuffActorProperties.
    /// </summary>
    public bool hasBuffProperties { get { return HasComponent(56); } }

    /// <summary>
    /// Throws if slot 56 is filled.
    /// </summary>
    public void AddBuffProperties(uint newHeroInstanceId, ActorProperties newBuffActorProperties)
    {
        var index = 56;
        var component = CreateComponent<BuffPropertiesComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffActorProperties = newBuffActorProperties;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both fields together in either state.
    /// </summary>
    public void ReplaceBuffProperties(uint newHeroInstanceId, ActorProperties newBuffActorProperties)
    {
        var index = 56;
        var component = CreateComponent<BuffPropertiesComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffActorProperties = newBuffActorProperties;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffProperties()
    {
        RemoveComponent(56);
    }

    // BulletInstance
    public BulletInstanceComponent bulletInstance { get { return (BulletInstanceComponent)GetComponent(57); } }
    /// <summary>
    /// Slot 57 holds fourteen values, including caster and injured references, radii and ids, a
    /// create time, and begin and end TSVector positions.
    /// </summary>
    public bool hasBulletInstance { get { return HasComponent(57); } }

    /// <summary>
    /// Throws if slot 57 is filled. InstanceId is an int here, while CasterInstanceId and
    /// InjuredInstanceId are uint.
    /// </summary>
    public void AddBulletInstance(int newInstanceId, SLGGame.RefData.Bullet newBulletRef, int newSkillRefId, FP newBulletRadius, ActorData newCasterActorRef, FP newCasterRadius, uint newCasterInstanceId, ActorData newInjuredActorRef, FP newInjuredRadius, uint newInjuredInstanceId, FP newCreateTime, TSVector newBeginPos, TSVector newEndPos, bool newIsCastSkill)
    {
        var index = 57;
        var component = CreateComponent<BulletInstanceComponent>(index);
        component.InstanceId = newInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.BulletRadius = newBulletRadius;
        component.CasterActorRef = newCasterActorRef;
        component.CasterRadius = newCasterRadius;
        component.CasterInstanceId = newCasterInstanceId;
        component.InjuredActorRef = newInjuredActorRef;
        component.InjuredRadius = newInjuredRadius;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.CreateTime = newCreateTime;
        component.BeginPos = newBeginPos;
        component.EndPos = newEndPos;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    /// <summary>
    /// All fourteen fields are rewritten, so changing the end position alone still means passing
    /// every other value again.
    /// </summary>
    public void ReplaceBulletInstance(int newInstanceId, SLGGame.RefData.Bullet newBulletRef, int newSkillRefId, FP newBulletRadius, ActorData newCasterActorRef, FP newCasterRadius, uint newCasterInstanceId, ActorData newInjuredActorRef, FP newInjuredRadius, uint newInjuredInstanceId, FP newCreateTime, TSVector newBeginPos, TSVector newEndPos, bool newIsCastSkill)
    {
        var index = 57;
        var component = CreateComponent<BulletInstanceComponent>(index);
        component.InstanceId = newInstanceId;
        component.BulletRef = newBulletRef;
        component.SkillRefId = newSkillRefId;
        component.BulletRadius = newBulletRadius;
        component.CasterActorRef = newCasterActorRef;
        component.CasterRadius = newCasterRadius;
        component.CasterInstanceId = newCasterInstanceId;
        component.InjuredActorRef = newInjuredActorRef;
        component.InjuredRadius = newInjuredRadius;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.CreateTime = newCreateTime;
        component.BeginPos = newBeginPos;
        component.EndPos = newEndPos;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveBulletInstance()
    {
        RemoveComponent(57);
    }

    // CastSkillCommand
    public CastSkillCommandComponent castSkillCommand { get { return (CastSkillCommandComponent)GetComponent(58); } }
    /// <summary>
    /// Slot 58 pairs ActorInstanceId with an int SkillId.
    /// </summary>
    public bool hasCastSkillCommand { get { return HasComponent(58); } }

    /// <summary>
    /// Throws if slot 58 is filled, so a second command cannot be added until the first is removed
    /// or replaced.
    /// </summary>
    public void AddCastSkillCommand(uint newActorInstanceId, int newSkillId)
    {
        var index = 58;
        var component = CreateComponent<CastSkillCommandComponent>(index);
        component.ActorInstanceId = newActorInstanceId;
        component.SkillId = newSkillId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites any command already in slot 58; the earlier one is pooled.
    /// </summary>
    public void ReplaceCastSkillCommand(uint newActorInstanceId, int newSkillId)
    {
        var index = 58;
        var component = CreateComponent<CastSkillCommandComponent>(index);
        component.ActorInstanceId = newActorInstanceId;
        component.SkillId = newSkillId;
        ReplaceComponent(index, component);
    }

    public void RemoveCastSkillCommand()
    {
        RemoveComponent(58);
    }

    // CityWall
    public CityWallComponent cityWall { get { return (CityWallComponent)GetComponent(59); } }
    /// <summary>
    /// Slot 59 holds the HasCityWallActor flag.
    /// </summary>
    public bool hasCityWall { get { return HasComponent(59); } }

    /// <summary>
    /// Throws if slot 59 is filled.
    /// </summary>
    public void AddCityWall(bool newHasCityWallActor)
    {
        var index = 59;
        var component = CreateComponent<CityWallComponent>(index);
        component.HasCityWallActor = newHasCityWallActor;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in the flag in either state.
    /// </summary>
    public void ReplaceCityWall(bool newHasCityWallActor)
    {
        var index = 59;
        var component = CreateComponent<CityWallComponent>(index);
        component.HasCityWallActor = newHasCityWallActor;
        ReplaceComponent(index, component);
    }

    public void RemoveCityWall()
    {
        RemoveComponent(59);
    }

    // CityWallRemovedListener
    public CityWallRemovedListenerComponent cityWallRemovedListener { get { return (CityWallRemovedListenerComponent)GetComponent(14); } }
    /// <summary>
    /// Slot 14 carries the ICityWallRemovedListener list and is independent of slot 59.
    /// </summary>
    public bool hasCityWallRemovedListener { get { return HasComponent(14); } }

    public void AddCityWallRemovedListener(List<ICityWallRemovedListener> newValue)
    {
        var index = 14;
        var component = CreateComponent<CityWallRemovedListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps the wrapper in either state.
    /// </summary>
    public void ReplaceCityWallRemovedListener(List<ICityWallRemovedListener> newValue)
    {
        var index = 14;
        var component = CreateComponent<CityWallRemovedListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCityWallRemovedListener()
    {
        RemoveComponent(14);
    }

    /// <summary>
    /// Appends to the existing or a new list and re-attaches it through Replace.
    /// </summary>
    public void AddCityWallRemovedListener(ICityWallRemovedListener value)
    {
        var listeners = hasCityWallRemovedListener ? cityWallRemovedListener.value : new List<ICityWallRemovedListener>();
        listeners.Add(value);
        ReplaceCityWallRemovedListener(listeners);
    }

    /// <summary>
    /// Slot 14 must be filled; with the flag false an empty list stays attached.
    /// </summary>
    public void RemoveCityWallRemovedListener(ICityWallRemovedListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = cityWallRemovedListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveCityWallRemovedListener();
        }
        else
        {
            ReplaceCityWallRemovedListener(listeners);
        }
    }

    // CreateActorCommand
    public CreateActorCommandComponent createActorCommand { get { return (CreateActorCommandComponent)GetComponent(60); } }
    /// <summary>
    /// Slot 60 holds one ActorCreateInfo.
    /// </summary>
    public bool hasCreateActorCommand { get { return HasComponent(60); } }

    /// <summary>
    /// Throws if slot 60 is filled.
    /// </summary>
    public void AddCreateActorCommand(ActorCreateInfo newActorCreateInfo)
    {
        var index = 60;
        var component = CreateComponent<CreateActorCommandComponent>(index);
        component.ActorCreateInfo = newActorCreateInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the ActorCreateInfo in either state.
    /// </summary>
    public void ReplaceCreateActorCommand(ActorCreateInfo newActorCreateInfo)
    {
        var index = 60;
        var component = CreateComponent<CreateActorCommandComponent>(index);
        component.ActorCreateInfo = newActorCreateInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveCreateActorCommand()
    {
        RemoveComponent(60);
    }

    // DefenderGSSwitch
    public DefenderGSSwitchComponent defenderGSSwitch { get { return (DefenderGSSwitchComponent)GetComponent(61); } }
    /// <summary>
    /// Slot 61 mirrors slot 46 with IsDefenderGSOpen and the FP DefenderOpenTime.
    /// </summary>
    public bool hasDefenderGSSwitch { get { return HasComponent(61); } }

    /// <summary>
    /// Throws if slot 61 is filled.
    /// </summary>
    public void AddDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime)
    {
        var index = 61;
        var component = CreateComponent<DefenderGSSwitchComponent>(index);
        component.IsDefenderGSOpen = newIsDefenderGSOpen;
        component.DefenderOpenTime = newDefenderOpenTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Both values are replaced together.
    /// </summary>
    public void ReplaceDefenderGSSwitch(bool newIsDefenderGSOpen, FP newDefenderOpenTime)
    {
        var index = 61;
        var component = CreateComponent<DefenderGSSwitchComponent>(index);
        component.IsDefenderGSOpen = newIsDefenderGSOpen;
        component.DefenderOpenTime = newDefenderOpenTime;
        ReplaceComponent(index, component);
    }

    public void RemoveDefenderGSSwitch()
    {
        RemoveComponent(61);
    }

    // DefenderGSSwitchListener
    public DefenderGSSwitchListenerComponent defenderGSSwitchListener { get { return (DefenderGSSwitchListenerComponent)GetComponent(15); } }
    /// <summary>
    /// Slot 15 carries the IDefenderGSSwitchListener list.
    /// </summary>
    public bool hasDefenderGSSwitchListener { get { return HasComponent(15); } }

    public void AddDefenderGSSwitchListener(List<IDefenderGSSwitchListener> newValue)
    {
        var index = 15;
        var component = CreateComponent<DefenderGSSwitchListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceDefenderGSSwitchListener(List<IDefenderGSSwitchListener> newValue)
    {
        var index = 15;
        var component = CreateComponent<DefenderGSSwitchListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDefenderGSSwitchListener()
    {
        RemoveComponent(15);
    }

    /// <summary>
    /// Appends, creating the list on first use.
    /// </summary>
    public void AddDefenderGSSwitchListener(IDefenderGSSwitchListener value)
    {
        var listeners = hasDefenderGSSwitchListener ? defenderGSSwitchListener.value : new List<IDefenderGSSwitchListener>();
        listeners.Add(value);
        ReplaceDefenderGSSwitchListener(listeners);
    }

    /// <summary>
    /// Slot 15 must be filled; only the first match is removed.
    /// </summary>
    public void RemoveDefenderGSSwitchListener(IDefenderGSSwitchListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = defenderGSSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveDefenderGSSwitchListener();
        }
        else
        {
            ReplaceDefenderGSSwitchListener(listeners);
        }
    }

    // DelaySkillEffect
    public DelaySkillEffectComponent delaySkillEffect { get { return (DelaySkillEffectComponent)GetComponent(62); } }
    /// <summary>
    /// Slot 62 holds ten values, among them two lists, an SLGGame.RefData.Effect and the FP
    /// CastTime and EffectDelayTime.
    /// </summary>
    public bool hasDelaySkillEffect { get { return HasComponent(62); } }

    /// <summary>
    /// Throws if slot 62 is filled. TargetInstanceList and EffectInfoList are stored by reference,
    /// not copied.
    /// </summary>
    public void AddDelaySkillEffect(int newSkillID, uint newCasterID, FP newCastTime, FP newEffectDelayTime, List<uint> newTargetInstanceList, List<WCGEffectSerializeInfo> newEffectInfoList, SLGGame.RefData.Effect newEffectObj, bool newIsHited, bool newIsCastSkill, EWCGSpecialHurtTipType newHurtTipType)
    {
        var index = 62;
        var component = CreateComponent<DelaySkillEffectComponent>(index);
        component.SkillID = newSkillID;
        component.CasterID = newCasterID;
        component.CastTime = newCastTime;
        component.EffectDelayTime = newEffectDelayTime;
        component.TargetInstanceList = newTargetInstanceList;
        component.EffectInfoList = newEffectInfoList;
        component.EffectObj = newEffectObj;
        component.IsHited = newIsHited;
        component.IsCastSkill = newIsCastSkill;
        component.HurtTipType = newHurtTipType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites every field, and the two lists it receives become the ones this component shares
    /// with the caller.
    /// </summary>
    public void ReplaceDelaySkillEffect(int newSkillID, uint newCasterID, FP newCastTime, FP newEffectDelayTime, List<uint> newTargetInstanceList, List<WCGEffectSerializeInfo> newEffectInfoList, SLGGame.RefData.Effect newEffectObj, bool newIsHited, bool newIsCastSkill, EWCGSpecialHurtTipType newHurtTipType)
    {
        var index = 62;
        var component = CreateComponent<DelaySkillEffectComponent>(index);
        component.SkillID = newSkillID;
        component.CasterID = newCasterID;
        component.CastTime = newCastTime;
        component.EffectDelayTime = newEffectDelayTime;
        component.TargetInstanceList = newTargetInstanceList;
        component.EffectInfoList = newEffectInfoList;
        component.EffectObj = newEffectObj;
        component.IsHited = newIsHited;
        component.IsCastSkill = newIsCastSkill;
        component.HurtTipType = newHurtTipType;
        ReplaceComponent(index, component);
    }

    public void RemoveDelaySkillEffect()
    {
        RemoveComponent(62);
    }

    // DelaySkillEffectListener
    public DelaySkillEffectListenerComponent delaySkillEffectListener { get { return (DelaySkillEffectListenerComponent)GetComponent(16); } }
    /// <summary>
    /// Slot 16 carries the IDelaySkillEffectListener list.
    /// </summary>
    public bool hasDelaySkillEffectListener { get { return HasComponent(16); } }

    public void AddDelaySkillEffectListener(List<IDelaySkillEffectListener> newValue)
    {
        var index = 16;
        var component = CreateComponent<DelaySkillEffectListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceDelaySkillEffectListener(List<IDelaySkillEffectListener> newValue)
    {
        var index = 16;
        var component = CreateComponent<DelaySkillEffectListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDelaySkillEffectListener()
    {
        RemoveComponent(16);
    }

    /// <summary>
    /// Appends to the existing list or a new one, then re-attaches it.
    /// </summary>
    public void AddDelaySkillEffectListener(IDelaySkillEffectListener value)
    {
        var listeners = hasDelaySkillEffectListener ? delaySkillEffectListener.value : new List<IDelaySkillEffectListener>();
        listeners.Add(value);
        ReplaceDelaySkillEffectListener(listeners);
    }

    /// <summary>
    /// Slot 16 must be filled before this runs.
    /// </summary>
    public void RemoveDelaySkillEffectListener(IDelaySkillEffectListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = delaySkillEffectListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveDelaySkillEffectListener();
        }
        else
        {
            ReplaceDelaySkillEffectListener(listeners);
        }
    }

    // Direction
    public DirectionComponent direction { get { return (DirectionComponent)GetComponent(64); } }
    /// <summary>
    /// Slot 64 holds three FP values in the lower-case fields x, y and z.
    /// </summary>
    public bool hasDirection { get { return HasComponent(64); } }

    /// <summary>
    /// Throws if slot 64 is filled.
    /// </summary>
    public void AddDirection(FP newX, FP newY, FP newZ)
    {
        var index = 64;
        var component = CreateComponent<DirectionComponent>(index);
        component.x = newX;
        component.y = newY;
        component.z = newZ;
        AddComponent(index, component);
    }

    /// <summary>
    /// All three axes are rewritten; to change one of them, pass the other two again.
    /// </summary>
    public void ReplaceDirection(FP newX, FP newY, FP newZ)
    {
        var index = 64;
        var component = CreateComponent<DirectionComponent>(index);
        component.x = newX;
        component.y = newY;
        component.z = newZ;
        ReplaceComponent(index, component);
    }

    public void RemoveDirection()
    {
        RemoveComponent(64);
    }

    // DodgeNotice
    public DodgeNoticeComponent dodgeNotice { get { return (DodgeNoticeComponent)GetComponent(65); } }
    /// <summary>
    /// Slot 65 pairs AttackerId with DodgersId.
    /// </summary>
    public bool hasDodgeNotice { get { return HasComponent(65); } }

    /// <summary>
    /// Throws if slot 65 is filled.
    /// </summary>
    public void AddDodgeNotice(uint newAttackerId, uint newDodgersId)
    {
        var index = 65;
        var component = CreateComponent<DodgeNoticeComponent>(index);
        component.AttackerId = newAttackerId;
        component.DodgersId = newDodgersId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both ids in either state.
    /// </summary>
    public void ReplaceDodgeNotice(uint newAttackerId, uint newDodgersId)
    {
        var index = 65;
        var component = CreateComponent<DodgeNoticeComponent>(index);
        component.AttackerId = newAttackerId;
        component.DodgersId = newDodgersId;
        ReplaceComponent(index, component);
    }

    public void RemoveDodgeNotice()
    {
        RemoveComponent(65);
    }

    // DodgeNoticeListener
    public DodgeNoticeListenerComponent dodgeNoticeListener { get { return (DodgeNoticeListenerComponent)GetComponent(17); } }
    /// <summary>
    /// Slot 17 carries the IDodgeNoticeListener list.
    /// </summary>
    public bool hasDodgeNoticeListener { get { return HasComponent(17); } }

    public void AddDodgeNoticeListener(List<IDodgeNoticeListener> newValue)
    {
        var index = 17;
        var component = CreateComponent<DodgeNoticeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceDodgeNoticeListener(List<IDodgeNoticeListener> newValue)
    {
        var index = 17;
        var component = CreateComponent<DodgeNoticeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDodgeNoticeListener()
    {
        RemoveComponent(17);
    }

    /// <summary>
    /// Appends without filtering duplicates.
    /// </summary>
    public void AddDodgeNoticeListener(IDodgeNoticeListener value)
    {
        var listeners = hasDodgeNoticeListener ? dodgeNoticeListener.value : new List<IDodgeNoticeListener>();
        listeners.Add(value);
        ReplaceDodgeNoticeListener(listeners);
    }

    /// <summary>
    /// Slot 17 must be filled; the component is removed only when the list ends up empty and the
    /// flag is true.
    /// </summary>
    public void RemoveDodgeNoticeListener(IDodgeNoticeListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = dodgeNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveDodgeNoticeListener();
        }
        else
        {
            ReplaceDodgeNoticeListener(listeners);
        }
    }

    // DotChg
    public DotChgComponent dotChg { get { return (DotChgComponent)GetComponent(66); } }
    /// <summary>
    /// Slot 66 holds HeroInstanceId, a long SfxID and the IsSfxShow flag.
    /// </summary>
    public bool hasDotChg { get { return HasComponent(66); } }

    /// <summary>
    /// Throws if slot 66 is filled.
    /// </summary>
    public void AddDotChg(uint newHeroInstanceId, long newSfxID, bool newIsSfxShow)
    {
        var index = 66;
        var component = CreateComponent<DotChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.SfxID = newSfxID;
        component.IsSfxShow = newIsSfxShow;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces all three values together.
    /// </summary>
    public void ReplaceDotChg(uint newHeroInstanceId, long newSfxID, bool newIsSfxShow)
    {
        var index = 66;
        var component = CreateComponent<DotChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.SfxID = newSfxID;
        component.IsSfxShow = newIsSfxShow;
        ReplaceComponent(index, component);
    }

    public void RemoveDotChg()
    {
        RemoveComponent(66);
    }

    // DotChgListener
    public DotChgListenerComponent dotChgListener { get { return (DotChgListenerComponent)GetComponent(18); } }
    /// <summary>
    /// Slot 18 carries the IDotChgListener list.
    /// </summary>
    public bool hasDotChgListener { get { return HasComponent(18); } }

    public void AddDotChgListener(List<IDotChgListener> newValue)
    {
        var index = 18;
        var component = CreateComponent<DotChgListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceDotChgListener(List<IDotChgListener> newValue)
    {
        var index = 18;
        var component = CreateComponent<DotChgListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDotChgListener()
    {
        RemoveComponent(18);
    }

    /// <summary>
    /// Creates the list when slot 18 is empty, appends, then re-attaches.
    /// </summary>
    public void AddDotChgListener(IDotChgListener value)
    {
        var listeners = hasDotChgListener ? dotChgListener.value : new List<IDotChgListener>();
        listeners.Add(value);
        ReplaceDotChgListener(listeners);
    }

    /// <summary>
    /// Slot 18 must be filled; an unlisted observer leaves the list unchanged.
    /// </summary>
    public void RemoveDotChgListener(IDotChgListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = dotChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveDotChgListener();
        }
        else
        {
            ReplaceDotChgListener(listeners);
        }
    }

    // DotManage
    public DotManageComponent dotManage { get { return (DotManageComponent)GetComponent(67); } }
    /// <summary>
    /// Slot 67 holds HeroInstanceId and a List of DotInfo.
    /// </summary>
    public bool hasDotManage { get { return HasComponent(67); } }

    /// <summary>
    /// Throws if slot 67 is filled; the list is stored by reference.
    /// </summary>
    public void AddDotManage(uint newHeroInstanceId, List<DotInfo> newDotInfoList)
    {
        var index = 67;
        var component = CreateComponent<DotManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.DotInfoList = newDotInfoList;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new wrapper; edits made to the list in place raise no event on their own.
    /// </summary>
    public void ReplaceDotManage(uint newHeroInstanceId, List<DotInfo> newDotInfoList)
    {
        var index = 67;
        var component = CreateComponent<DotManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.DotInfoList = newDotInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveDotManage()
    {
        RemoveComponent(67);
    }

    // FightGlobalSkill
    public FightGlobalSkillComponent fightGlobalSkill { get { return (FightGlobalSkillComponent)GetComponent(68); } }
    /// <summary>
    /// Slot 68 holds two flag and time pairs, one for the attacker side and one for the defender
    /// side.
    /// </summary>
    public bool hasFightGlobalSkill { get { return HasComponent(68); } }

    /// <summary>
    /// Throws if slot 68 is filled; all four values are written.
    /// </summary>
    public void AddFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime)
    {
        var index = 68;
        var component = CreateComponent<FightGlobalSkillComponent>(index);
        component.IsAttackerGSkillInRelease = newIsAttackerGSkillInRelease;
        component.AttackerInReleaseTime = newAttackerInReleaseTime;
        component.IsDefenderGSkillInRelease = newIsDefenderGSkillInRelease;
        component.DefenderInReleaseTime = newDefenderInReleaseTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all four values, so changing one side's pair means passing the other side's current
    /// pair too.
    /// </summary>
    public void ReplaceFightGlobalSkill(bool newIsAttackerGSkillInRelease, FP newAttackerInReleaseTime, bool newIsDefenderGSkillInRelease, FP newDefenderInReleaseTime)
    {
        var index = 68;
        var component = CreateComponent<FightGlobalSkillComponent>(index);
        component.IsAttackerGSkillInRelease = newIsAttackerGSkillInRelease;
        component.AttackerInReleaseTime = newAttackerInReleaseTime;
        component.IsDefenderGSkillInRelease = newIsDefenderGSkillInRelease;
        component.DefenderInReleaseTime = newDefenderInReleaseTime;
        ReplaceComponent(index, component);
    }

    public void RemoveFightGlobalSkill()
    {
        RemoveComponent(68);
    }

    // Follow
    public FollowComponent follow { get { return (FollowComponent)GetComponent(70); } }
    /// <summary>
    /// Slot 70 pairs FollowId with the FP FollowPosZ.
    /// </summary>
    public bool hasFollow { get { return HasComponent(70); } }

    /// <summary>
    /// Throws if slot 70 is filled.
    /// </summary>
    public void AddFollow(uint newFollowId, FP newFollowPosZ)
    {
        var index = 70;
        var component = CreateComponent<FollowComponent>(index);
        component.FollowId = newFollowId;
        component.FollowPosZ = newFollowPosZ;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both values in either state.
    /// </summary>
    public void ReplaceFollow(uint newFollowId, FP newFollowPosZ)
    {
        var index = 70;
        var component = CreateComponent<FollowComponent>(index);
        component.FollowId = newFollowId;
        component.FollowPosZ = newFollowPosZ;
        ReplaceComponent(index, component);
    }

    public void RemoveFollow()
    {
        RemoveComponent(70);
    }

    // Heal
    public HealComponent heal { get { return (HealComponent)GetComponent(72); } }
    /// <summary>
    /// Slot 72 holds six values, including the FP HealValue and an EWCGSpecialHurtTipType.
    /// </summary>
    public bool hasHeal { get { return HasComponent(72); } }

    /// <summary>
    /// Throws if slot 72 is filled.
    /// </summary>
    public void AddHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, EWCGSpecialHurtTipType newHurtTipType, bool newIsCastSkill)
    {
        var index = 72;
        var component = CreateComponent<HealComponent>(index);
        component.HealValue = newHealValue;
        component.SkillID = newSkillID;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all six fields in either state.
    /// </summary>
    public void ReplaceHeal(FP newHealValue, int newSkillID, uint newAttackInstanceId, uint newInjuredInstanceId, EWCGSpecialHurtTipType newHurtTipType, bool newIsCastSkill)
    {
        var index = 72;
        var component = CreateComponent<HealComponent>(index);
        component.HealValue = newHealValue;
        component.SkillID = newSkillID;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveHeal()
    {
        RemoveComponent(72);
    }

    // HealListener
    public HealListenerComponent healListener { get { return (HealListenerComponent)GetComponent(19); } }
    /// <summary>
    /// Slot 19 carries the IHealListener list.
    /// </summary>
    public bool hasHealListener { get { return HasComponent(19); } }

    public void AddHealListener(List<IHealListener> newValue)
    {
        var index = 19;
        var component = CreateComponent<HealListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceHealListener(List<IHealListener> newValue)
    {
        var index = 19;
        var component = CreateComponent<HealListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHealListener()
    {
        RemoveComponent(19);
    }

    /// <summary>
    /// Appends to the existing or a new list and re-attaches it.
    /// </summary>
    public void AddHealListener(IHealListener value)
    {
        var listeners = hasHealListener ? healListener.value : new List<IHealListener>();
        listeners.Add(value);
        ReplaceHealListener(listeners);
    }

    /// <summary>
    /// Slot 19 must be filled before the list is read.
    /// </summary>
    public void RemoveHealListener(IHealListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = healListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveHealListener();
        }
        else
        {
            ReplaceHealListener(listeners);
        }
    }

    // HeroSkill
    public HeroSkillComponent heroSkill { get { return (HeroSkillComponent)GetComponent(73); } }
    /// <summary>
    /// Slot 73 holds an int SkillID and an int OwerInstanceId. Unlike most instance ids on this
    /// entity, which are uint, this one is int.
    /// </summary>
    public bool hasHeroSkill { get { return HasComponent(73); } }

    /// <summary>
    /// Throws if slot 73 is filled.
    /// </summary>
    public void AddHeroSkill(int newSkillID, int newOwerInstanceId)
    {
        var index = 73;
        var component = CreateComponent<HeroSkillComponent>(index);
        component.SkillID = newSkillID;
        component.OwerInstanceId = newOwerInstanceId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both values together.
    /// </summary>
    public void ReplaceHeroSkill(int newSkillID, int newOwerInstanceId)
    {
        var index = 73;
        var component = CreateComponent<HeroSkillComponent>(index);
        component.SkillID = newSkillID;
        component.OwerInstanceId = newOwerInstanceId;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkill()
    {
        RemoveComponent(73);
    }

    // HeroSkillState
    public HeroSkillStateComponent heroSkillState { get { return (HeroSkillStateComponent)GetComponent(74); } }
    /// <summary>
    /// Slot 74 pairs a HeroSkillState value with a uint HeroInstanceID.
    /// </summary>
    public bool hasHeroSkillState { get { return HasComponent(74); } }

    /// <summary>
    /// Throws if slot 74 is filled.
    /// </summary>
    public void AddHeroSkillState(HeroSkillState newHeroSkillStatus, uint newHeroInstanceID)
    {
        var index = 74;
        var component = CreateComponent<HeroSkillStateComponent>(index);
        component.HeroSkillStatus = newHeroSkillStatus;
        component.HeroInstanceID = newHeroInstanceID;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in both values in either state.
    /// </summary>
    public void ReplaceHeroSkillState(HeroSkillState newHeroSkillStatus, uint newHeroInstanceID)
    {
        var index = 74;
        var component = CreateComponent<HeroSkillStateComponent>(index);
        component.HeroSkillStatus = newHeroSkillStatus;
        component.HeroInstanceID = newHeroInstanceID;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkillState()
    {
        RemoveComponent(74);
    }

    // HeroSkillStateListener
    public HeroSkillStateListenerComponent heroSkillStateListener { get { return (HeroSkillStateListenerComponent)GetComponent(20); } }
    /// <summary>
    /// Slot 20 carries the IHeroSkillStateListener list.
    /// </summary>
    public bool hasHeroSkillStateListener { get { return HasComponent(20); } }

    public void AddHeroSkillStateListener(List<IHeroSkillStateListener> newValue)
    {
        var index = 20;
        var component = CreateComponent<HeroSkillStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceHeroSkillStateListener(List<IHeroSkillStateListener> newValue)
    {
        var index = 20;
        var component = CreateComponent<HeroSkillStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHeroSkillStateListener()
    {
        RemoveComponent(20);
    }

    /// <summary>
    /// Appends, creating the list on first use.
    /// </summary>
    public void AddHeroSkillStateListener(IHeroSkillStateListener value)
    {
        var listeners = hasHeroSkillStateListener ? heroSkillStateListener.value : new List<IHeroSkillStateListener>();
        listeners.Add(value);
        ReplaceHeroSkillStateListener(listeners);
    }

    /// <summary>
    /// Slot 20 must be filled; only the first match is removed.
    /// </summary>
    public void RemoveHeroSkillStateListener(IHeroSkillStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = heroSkillStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveHeroSkillStateListener();
        }
        else
        {
            ReplaceHeroSkillStateListener(listeners);
        }
    }

    // HPLimit
    public HPLimitComponent hPLimit { get { return (HPLimitComponent)GetComponent(75); } }
    /// <summary>
    /// Slot 75 holds one FP value, CurLimit.
    /// </summary>
    public bool hasHPLimit { get { return HasComponent(75); } }

    /// <summary>
    /// Throws if slot 75 is filled.
    /// </summary>
    public void AddHPLimit(FP newCurLimit)
    {
        var index = 75;
        var component = CreateComponent<HPLimitComponent>(index);
        component.CurLimit = newCurLimit;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces CurLimit in either state.
    /// </summary>
    public void ReplaceHPLimit(FP newCurLimit)
    {
        var index = 75;
        var component = CreateComponent<HPLimitComponent>(index);
        component.CurLimit = newCurLimit;
        ReplaceComponent(index, component);
    }

    public void RemoveHPLimit()
    {
        RemoveComponent(75);
    }

    // ImmuneNotice
    public ImmuneNoticeComponent immuneNotice { get { return (ImmuneNoticeComponent)GetComponent(76); } }
    /// <summary>
    /// Slot 76 holds one uint, ImmunityHeroID.
    /// </summary>
    public bool hasImmuneNotice { get { return HasComponent(76); } }

    /// <summary>
    /// Throws if slot 76 is filled.
    /// </summary>
    public void AddImmuneNotice(uint newImmunityHeroID)
    {
        var index = 76;
        var component = CreateComponent<ImmuneNoticeComponent>(index);
        component.ImmunityHeroID = newImmunityHeroID;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in the id in either state.
    /// </summary>
    public void ReplaceImmuneNotice(uint newImmunityHeroID)
    {
        var index = 76;
        var component = CreateComponent<ImmuneNoticeComponent>(index);
        component.ImmunityHeroID = newImmunityHeroID;
        ReplaceComponent(index, component);
    }

    public void RemoveImmuneNotice()
    {
        RemoveComponent(76);
    }

    // ImmuneNoticeListener
    public ImmuneNoticeListenerComponent immuneNoticeListener { get { return (ImmuneNoticeListenerComponent)GetComponent(21); } }
    /// <summary>
    /// Slot 21 carries the IImmuneNoticeListener list.
    /// </summary>
    public bool hasImmuneNoticeListener { get { return HasComponent(21); } }

    public void AddImmuneNoticeListener(List<IImmuneNoticeListener> newValue)
    {
        var index = 21;
        var component = CreateComponent<ImmuneNoticeListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceImmuneNoticeListener(List<IImmuneNoticeListener> newValue)
    {
        var index = 21;
        var component = CreateComponent<ImmuneNoticeListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveImmuneNoticeListener()
    {
        RemoveComponent(21);
    }

    /// <summary>
    /// Appends to the existing or a new list.
    /// </summary>
    public void AddImmuneNoticeListener(IImmuneNoticeListener value)
    {
        var listeners = hasImmuneNoticeListener ? immuneNoticeListener.value : new List<IImmuneNoticeListener>();
        listeners.Add(value);
        ReplaceImmuneNoticeListener(listeners);
    }

    /// <summary>
    /// Slot 21 must be filled; with the flag false an emptied list stays attached.
    /// </summary>
    public void RemoveImmuneNoticeListener(IImmuneNoticeListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = immuneNoticeListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveImmuneNoticeListener();
        }
        else
        {
            ReplaceImmuneNoticeListener(listeners);
        }
    }

    // Information
    public InformationComponent information { get { return (InformationComponent)GetComponent(77); } }
    /// <summary>
    /// Slot 77 holds InstanceId and three HP figures typed float, not FP like most numbers on this
    /// entity.
    /// </summary>
    public bool hasInformation { get { return HasComponent(77); } }

    /// <summary>
    /// Throws if slot 77 is filled. Callers holding FP values convert them to float before passing
    /// them in.
    /// </summary>
    public void AddInformation(uint newInstanceId, float newRemainingHP, float newWoundedHP, float newBekilledHP)
    {
        var index = 77;
        var component = CreateComponent<InformationComponent>(index);
        component.InstanceId = newInstanceId;
        component.RemainingHP = newRemainingHP;
        component.WoundedHP = newWoundedHP;
        component.BekilledHP = newBekilledHP;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites InstanceId and all three floats.
    /// </summary>
    public void ReplaceInformation(uint newInstanceId, float newRemainingHP, float newWoundedHP, float newBekilledHP)
    {
        var index = 77;
        var component = CreateComponent<InformationComponent>(index);
        component.InstanceId = newInstanceId;
        component.RemainingHP = newRemainingHP;
        component.WoundedHP = newWoundedHP;
        component.BekilledHP = newBekilledHP;
        ReplaceComponent(index, component);
    }

    public void RemoveInformation()
    {
        RemoveComponent(77);
    }

    // InformationListener
    public InformationListenerComponent informationListener { get { return (InformationListenerComponent)GetComponent(22); } }
    /// <summary>
    /// Slot 22 carries the IInformationListener list.
    /// </summary>
    public bool hasInformationListener { get { return HasComponent(22); } }

    public void AddInformationListener(List<IInformationListener> newValue)
    {
        var index = 22;
        var component = CreateComponent<InformationListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceInformationListener(List<IInformationListener> newValue)
    {
        var index = 22;
        var component = CreateComponent<InformationListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveInformationListener()
    {
        RemoveComponent(22);
    }

    /// <summary>
    /// Creates the list when slot 22 is empty, appends, then re-attaches.
    /// </summary>
    public void AddInformationListener(IInformationListener value)
    {
        var listeners = hasInformationListener ? informationListener.value : new List<IInformationListener>();
        listeners.Add(value);
        ReplaceInformationListener(listeners);
    }

    /// <summary>
    /// Slot 22 must be filled before this runs.
    /// </summary>
    public void RemoveInformationListener(IInformationListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = informationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveInformationListener();
        }
        else
        {
            ReplaceInformationListener(listeners);
        }
    }

    // Loading
    public LoadingComponent loading { get { return (LoadingComponent)GetComponent(79); } }
    /// <summary>
    /// Slot 79 holds a float Progress and an IsDone flag.
    /// </summary>
    public bool hasLoading { get { return HasComponent(79); } }

    /// <summary>
    /// Throws if slot 79 is filled; later progress updates go through Replace.
    /// </summary>
    public void AddLoading(float newProgress, bool newIsDone)
    {
        var index = 79;
        var component = CreateComponent<LoadingComponent>(index);
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each update swaps in a new instance and raises a replaced event. Example: moving from
    /// Progress 0.5 to 1 with IsDone true replaces both values in one step.
    /// </summary>
    public void ReplaceLoading(float newProgress, bool newIsDone)
    {
        var index = 79;
        var component = CreateComponent<LoadingComponent>(index);
        component.Progress = newProgress;
        component.IsDone = newIsDone;
        ReplaceComponent(index, component);
    }

    public void RemoveLoading()
    {
        RemoveComponent(79);
    }

    // LoadLevel
    public LoadLevelComponent loadLevel { get { return (LoadLevelComponent)GetComponent(80); } }
    /// <summary>
    /// Slot 80 holds one int, LevelId.
    /// </summary>
    public bool hasLoadLevel { get { return HasComponent(80); } }

    /// <summary>
    /// Throws if slot 80 is filled.
    /// </summary>
    public void AddLoadLevel(int newLevelId)
    {
        var index = 80;
        var component = CreateComponent<LoadLevelComponent>(index);
        component.LevelId = newLevelId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces LevelId in either state.
    /// </summary>
    public void ReplaceLoadLevel(int newLevelId)
    {
        var index = 80;
        var component = CreateComponent<LoadLevelComponent>(index);
        component.LevelId = newLevelId;
        ReplaceComponent(index, component);
    }

    public void RemoveLoadLevel()
    {
        RemoveComponent(80);
    }

    // MoveCompleteListener
    public MoveCompleteListenerComponent moveCompleteListener { get { return (MoveCompleteListenerComponent)GetComponent(23); } }
    /// <summary>
    /// Slot 23 carries the IMoveCompleteListener list, independent of the isMoveComplete marker in
    /// slot 81.
    /// </summary>
    public bool hasMoveCompleteListener { get { return HasComponent(23); } }

    public void AddMoveCompleteListener(List<IMoveCompleteListener> newValue)
    {
        var index = 23;
        var component = CreateComponent<MoveCompleteListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceMoveCompleteListener(List<IMoveCompleteListener> newValue)
    {
        var index = 23;
        var component = CreateComponent<MoveCompleteListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveCompleteListener()
    {
        RemoveComponent(23);
    }

    /// <summary>
    /// Appends without filtering duplicates and re-attaches through Replace.
    /// </summary>
    public void AddMoveCompleteListener(IMoveCompleteListener value)
    {
        var listeners = hasMoveCompleteListener ? moveCompleteListener.value : new List<IMoveCompleteListener>();
        listeners.Add(value);
        ReplaceMoveCompleteListener(listeners);
    }

    /// <summary>
    /// Slot 23 must be filled; an absent observer leaves the list unchanged.
    /// </summary>
    public void RemoveMoveCompleteListener(IMoveCompleteListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = moveCompleteListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveMoveCompleteListener();
        }
        else
        {
            ReplaceMoveCompleteListener(listeners);
        }
    }

    // Move
    public MoveComponent move { get { return (MoveComponent)GetComponent(82); } }
    /// <summary>
    /// Slot 82 holds two TSVector2 points, Begin and Target.
    /// </summary>
    public bool hasMove { get { return HasComponent(82); } }

    /// <summary>
    /// Throws if slot 82 is filled.
    /// </summary>
    public void AddMove(TSVector2 newBegin, TSVector2 newTarget)
    {
        var index = 82;
        var component = CreateComponent<MoveComponent>(index);
        component.Begin = newBegin;
        component.Target = newTarget;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both points together in either state.
    /// </summary>
    public void ReplaceMove(TSVector2 newBegin, TSVector2 newTarget)
    {
        var index = 82;
        var component = CreateComponent<MoveComponent>(index);
        component.Begin = newBegin;
        component.Target = newTarget;
        ReplaceComponent(index, component);
    }

    public void RemoveMove()
    {
        RemoveComponent(82);
    }

    // MoveTarget
    public MoveTargetComponent moveTarget { get { return (MoveTargetComponent)GetComponent(84); } }
    /// <summary>
    /// Slot 84 holds BeginID, TargetID and the FP KeepDis.
    /// </summary>
    public bool hasMoveTarget { get { return HasComponent(84); } }

    /// <summary>
    /// Throws if slot 84 is filled.
    /// </summary>
    public void AddMoveTarget(uint newBeginID, uint newTargetID, FP newKeepDis)
    {
        var index = 84;
        var component = CreateComponent<MoveTargetComponent>(index);
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all three values.
    /// </summary>
    public void ReplaceMoveTarget(uint newBeginID, uint newTargetID, FP newKeepDis)
    {
        var index = 84;
        var component = CreateComponent<MoveTargetComponent>(index);
        component.BeginID = newBeginID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveTarget()
    {
        RemoveComponent(84);
    }

    // MoveTargetListener
    public MoveTargetListenerComponent moveTargetListener { get { return (MoveTargetListenerComponent)GetComponent(24); } }
    /// <summary>
    /// Slot 24 carries the IMoveTargetListener list.
    /// </summary>
    public bool hasMoveTargetListener { get { return HasComponent(24); } }

    public void AddMoveTargetListener(List<IMoveTargetListener> newValue)
    {
        var index = 24;
        var component = CreateComponent<MoveTargetListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceMoveTargetListener(List<IMoveTargetListener> newValue)
    {
        var index = 24;
        var component = CreateComponent<MoveTargetListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveTargetListener()
    {
        RemoveComponent(24);
    }

    /// <summary>
    /// Appends to the existing or a new list.
    /// </summary>
    public void AddMoveTargetListener(IMoveTargetListener value)
    {
        var listeners = hasMoveTargetListener ? moveTargetListener.value : new List<IMoveTargetListener>();
        listeners.Add(value);
        ReplaceMoveTargetListener(listeners);
    }

    /// <summary>
    /// Slot 24 must be filled; the component is removed only when the list is empty and the flag is
    /// true.
    /// </summary>
    public void RemoveMoveTargetListener(IMoveTargetListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = moveTargetListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveMoveTargetListener();
        }
        else
        {
            ReplaceMoveTargetListener(listeners);
        }
    }

    // NeedDestroy
    public NeedDestroyComponent needDestroy { get { return (NeedDestroyComponent)GetComponent(85); } }
    /// <summary>
    /// Slot 85 holds one FP value, DelayTime.
    /// </summary>
    public bool hasNeedDestroy { get { return HasComponent(85); } }

    /// <summary>
    /// Throws if slot 85 is filled.
    /// </summary>
    public void AddNeedDestroy(FP newDelayTime)
    {
        var index = 85;
        var component = CreateComponent<NeedDestroyComponent>(index);
        component.DelayTime = newDelayTime;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces DelayTime in either state.
    /// </summary>
    public void ReplaceNeedDestroy(FP newDelayTime)
    {
        var index = 85;
        var component = CreateComponent<NeedDestroyComponent>(index);
        component.DelayTime = newDelayTime;
        ReplaceComponent(index, component);
    }

    public void RemoveNeedDestroy()
    {
        RemoveComponent(85);
    }

    // PlayerSkillCommand
    public PlayerSkillCommandComponent playerSkillCommand { get { return (PlayerSkillCommandComponent)GetComponent(86); } }
    /// <summary>
    /// Slot 86 pairs a Comp value with a PlayerSkillInfo.
    /// </summary>
    public bool hasPlayerSkillCommand { get { return HasComponent(86); } }

    /// <summary>
    /// Throws if slot 86 is filled.
    /// </summary>
    public void AddPlayerSkillCommand(Comp newPlayerComp, PlayerSkillInfo newSkillInfo)
    {
        var index = 86;
        var component = CreateComponent<PlayerSkillCommandComponent>(index);
        component.PlayerComp = newPlayerComp;
        component.SkillInfo = newSkillInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Overwrites any command already in slot 86; the earlier one goes to the pool.
    /// </summary>
    public void ReplacePlayerSkillCommand(Comp newPlayerComp, PlayerSkillInfo newSkillInfo)
    {
        var index = 86;
        var component = CreateComponent<PlayerSkillCommandComponent>(index);
        component.PlayerComp = newPlayerComp;
        component.SkillInfo = newSkillInfo;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillCommand()
    {
        RemoveComponent(86);
    }

    // PlayerSkill
    public PlayerSkillComponent playerSkill { get { return (PlayerSkillComponent)GetComponent(87); } }
    /// <summary>
    /// Slot 87 holds three FP timings and the IsHited flag.
    /// </summary>
    public bool hasPlayerSkill { get { return HasComponent(87); } }

    /// <summary>
    /// Throws if slot 87 is filled.
    /// </summary>
    public void AddPlayerSkill(FP newCastTime, FP newDuration, FP newHitDelay, bool newIsHited)
    {
        var index = 87;
        var component = CreateComponent<PlayerSkillComponent>(index);
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.HitDelay = newHitDelay;
        component.IsHited = newIsHited;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all four values, so flipping IsHited alone still means passing the three times
    /// again.
    /// </summary>
    public void ReplacePlayerSkill(FP newCastTime, FP newDuration, FP newHitDelay, bool newIsHited)
    {
        var index = 87;
        var component = CreateComponent<PlayerSkillComponent>(index);
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.HitDelay = newHitDelay;
        component.IsHited = newIsHited;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkill()
    {
        RemoveComponent(87);
    }

    // PlayerSkillListener
    public PlayerSkillListenerComponent playerSkillListener { get { return (PlayerSkillListenerComponent)GetComponent(25); } }
    /// <summary>
    /// Slot 25 carries the IPlayerSkillListener list.
    /// </summary>
    public bool hasPlayerSkillListener { get { return HasComponent(25); } }

    public void AddPlayerSkillListener(List<IPlayerSkillListener> newValue)
    {
        var index = 25;
        var component = CreateComponent<PlayerSkillListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplacePlayerSkillListener(List<IPlayerSkillListener> newValue)
    {
        var index = 25;
        var component = CreateComponent<PlayerSkillListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillListener()
    {
        RemoveComponent(25);
    }

    /// <summary>
    /// Creates the list on first use, appends, then re-attaches.
    /// </summary>
    public void AddPlayerSkillListener(IPlayerSkillListener value)
    {
        var listeners = hasPlayerSkillListener ? playerSkillListener.value : new List<IPlayerSkillListener>();
        listeners.Add(value);
        ReplacePlayerSkillListener(listeners);
    }

    /// <summary>
    /// Slot 25 must be filled before the list is read.
    /// </summary>
    public void RemovePlayerSkillListener(IPlayerSkillListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = playerSkillListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemovePlayerSkillListener();
        }
        else
        {
            ReplacePlayerSkillListener(listeners);
        }
    }

    // PlayerSkillMessage
    public PlayerSkillMessageComponent playerSkillMessage { get { return (PlayerSkillMessageComponent)GetComponent(88); } }
    /// <summary>
    /// Slot 88 holds two PlayerBaseInfo records, Attacker and Defender.
    /// </summary>
    public bool hasPlayerSkillMessage { get { return HasComponent(88); } }

    /// <summary>
    /// Throws if slot 88 is filled.
    /// </summary>
    public void AddPlayerSkillMessage(PlayerBaseInfo newAttacker, PlayerBaseInfo newDefender)
    {
        var index = 88;
        var component = CreateComponent<PlayerSkillMessageComponent>(index);
        component.Attacker = newAttacker;
        component.Defender = newDefender;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both records together.
    /// </summary>
    public void ReplacePlayerSkillMessage(PlayerBaseInfo newAttacker, PlayerBaseInfo newDefender)
    {
        var index = 88;
        var component = CreateComponent<PlayerSkillMessageComponent>(index);
        component.Attacker = newAttacker;
        component.Defender = newDefender;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillMessage()
    {
        RemoveComponent(88);
    }

    // PlayerSkillState
    public PlayerSkillStateComponent playerSkillState { get { return (PlayerSkillStateComponent)GetComponent(89); } }
    /// <summary>
    /// Slot 89 pairs a PlayerSkillState value with an int SkillID.
    /// </summary>
    public bool hasPlayerSkillState { get { return HasComponent(89); } }

    /// <summary>
    /// Throws if slot 89 is filled.
    /// </summary>
    public void AddPlayerSkillState(PlayerSkillState newPlayerSkillStatus, int newSkillID)
    {
        var index = 89;
        var component = CreateComponent<PlayerSkillStateComponent>(index);
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in both values in either state.
    /// </summary>
    public void ReplacePlayerSkillState(PlayerSkillState newPlayerSkillStatus, int newSkillID)
    {
        var index = 89;
        var component = CreateComponent<PlayerSkillStateComponent>(index);
        component.PlayerSkillStatus = newPlayerSkillStatus;
        component.SkillID = newSkillID;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillState()
    {
        RemoveComponent(89);
    }

    // PlayerSkillStateListener
    public PlayerSkillStateListenerComponent playerSkillStateListener { get { return (PlayerSkillStateListenerComponent)GetComponent(26); } }
    /// <summary>
    /// Slot 26 carries the IPlayerSkillStateListener list.
    /// </summary>
    public bool hasPlayerSkillStateListener { get { return HasComponent(26); } }

    public void AddPlayerSkillStateListener(List<IPlayerSkillStateListener> newValue)
    {
        var index = 26;
        var component = CreateComponent<PlayerSkillStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplacePlayerSkillStateListener(List<IPlayerSkillStateListener> newValue)
    {
        var index = 26;
        var component = CreateComponent<PlayerSkillStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerSkillStateListener()
    {
        RemoveComponent(26);
    }

    /// <summary>
    /// Appends to the existing or a new list.
    /// </summary>
    public void AddPlayerSkillStateListener(IPlayerSkillStateListener value)
    {
        var listeners = hasPlayerSkillStateListener ? playerSkillStateListener.value : new List<IPlayerSkillStateListener>();
        listeners.Add(value);
        ReplacePlayerSkillStateListener(listeners);
    }

    /// <summary>
    /// Slot 26 must be filled; only the first match is removed.
    /// </summary>
    public void RemovePlayerSkillStateListener(IPlayerSkillStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = playerSkillStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemovePlayerSkillStateListener();
        }
        else
        {
            ReplacePlayerSkillStateListener(listeners);
        }
    }

    // Position
    public PositionComponent position { get { return (PositionComponent)GetComponent(90); } }
    /// <summary>
    /// Slot 90 holds a TSVector2 in value, a TSVector in PosV3 and another TSVector2 in OldValue.
    /// </summary>
    public bool hasPosition { get { return HasComponent(90); } }

    /// <summary>
    /// Throws if slot 90 is filled; all three fields are written.
    /// </summary>
    public void AddPosition(TSVector2 newValue, TSVector newPosV3, TSVector2 newOldValue)
    {
        var index = 90;
        var component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        component.PosV3 = newPosV3;
        component.OldValue = newOldValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Nothing here derives one field from another, so callers supply OldValue themselves. Example:
    /// moving from (1, 2) to (3, 2) means passing (3, 2) as value and (1, 2) as OldValue, plus a
    /// matching PosV3.
    /// </summary>
    public void ReplacePosition(TSVector2 newValue, TSVector newPosV3, TSVector2 newOldValue)
    {
        var index = 90;
        var component = CreateComponent<PositionComponent>(index);
        component.value = newValue;
        component.PosV3 = newPosV3;
        component.OldValue = newOldValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition()
    {
        RemoveComponent(90);
    }

    // PrepareState
    public PrepareStateComponent prepareState { get { return (PrepareStateComponent)GetComponent(91); } }
    /// <summary>
    /// Slot 91 holds the IsPrepare flag.
    /// </summary>
    public bool hasPrepareState { get { return HasComponent(91); } }

    /// <summary>
    /// Throws if slot 91 is filled.
    /// </summary>
    public void AddPrepareState(bool newIsPrepare)
    {
        var index = 91;
        var component = CreateComponent<PrepareStateComponent>(index);
        component.IsPrepare = newIsPrepare;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in IsPrepare in either state.
    /// </summary>
    public void ReplacePrepareState(bool newIsPrepare)
    {
        var index = 91;
        var component = CreateComponent<PrepareStateComponent>(index);
        component.IsPrepare = newIsPrepare;
        ReplaceComponent(index, component);
    }

    public void RemovePrepareState()
    {
        RemoveComponent(91);
    }

    // PrepareStateListener
    public PrepareStateListenerComponent prepareStateListener { get { return (PrepareStateListenerComponent)GetComponent(27); } }
    /// <summary>
    /// Slot 27 carries the IPrepareStateListener list.
    /// </summary>
    public bool hasPrepareStateListener { get { return HasComponent(27); } }

    public void AddPrepareStateListener(List<IPrepareStateListener> newValue)
    {
        var index = 27;
        var component = CreateComponent<PrepareStateListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplacePrepareStateListener(List<IPrepareStateListener> newValue)
    {
        var index = 27;
        var component = CreateComponent<PrepareStateListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePrepareStateListener()
    {
        RemoveComponent(27);
    }

    /// <summary>
    /// Appends, creating the list on first use.
    /// </summary>
    public void AddPrepareStateListener(IPrepareStateListener value)
    {
        var listeners = hasPrepareStateListener ? prepareStateListener.value : new List<IPrepareStateListener>();
        listeners.Add(value);
        ReplacePrepareStateListener(listeners);
    }

    /// <summary>
    /// Slot 27 must be filled; with the flag false an emptied list stays attached.
    /// </summary>
    public void RemovePrepareStateListener(IPrepareStateListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = prepareStateListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemovePrepareStateListener();
        }
        else
        {
            ReplacePrepareStateListener(listeners);
        }
    }

    // RecordRealNumber
    public RecordRealNumberComponent recordRealNumber { get { return (RecordRealNumberComponent)GetComponent(92); } }
    /// <summary>
    /// Slot 92 holds two int counts, SeverlCombatNumber and ClientCombatNumber.
    /// </summary>
    public bool hasRecordRealNumber { get { return HasComponent(92); } }

    /// <summary>
    /// Throws if slot 92 is filled.
    /// </summary>
    public void AddRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber)
    {
        var index = 92;
        var component = CreateComponent<RecordRealNumberComponent>(index);
        component.SeverlCombatNumber = newSeverlCombatNumber;
        component.ClientCombatNumber = newClientCombatNumber;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both counts together; to change one, pass the current value of the other.
    /// </summary>
    public void ReplaceRecordRealNumber(int newSeverlCombatNumber, int newClientCombatNumber)
    {
        var index = 92;
        var component = CreateComponent<RecordRealNumberComponent>(index);
        component.SeverlCombatNumber = newSeverlCombatNumber;
        component.ClientCombatNumber = newClientCombatNumber;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordRealNumber()
    {
        RemoveComponent(92);
    }

    // RecordRealNumberListener
    public RecordRealNumberListenerComponent recordRealNumberListener { get { return (RecordRealNumberListenerComponent)GetComponent(28); } }
    /// <summary>
    /// Slot 28 carries the IRecordRealNumberListener list.
    /// </summary>
    public bool hasRecordRealNumberListener { get { return HasComponent(28); } }

    public void AddRecordRealNumberListener(List<IRecordRealNumberListener> newValue)
    {
        var index = 28;
        var component = CreateComponent<RecordRealNumberListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceRecordRealNumberListener(List<IRecordRealNumberListener> newValue)
    {
        var index = 28;
        var component = CreateComponent<RecordRealNumberListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRecordRealNumberListener()
    {
        RemoveComponent(28);
    }

    /// <summary>
    /// Appends to the existing or a new list and re-attaches it.
    /// </summary>
    public void AddRecordRealNumberListener(IRecordRealNumberListener value)
    {
        var listeners = hasRecordRealNumberListener ? recordRealNumberListener.value : new List<IRecordRealNumberListener>();
        listeners.Add(value);
        ReplaceRecordRealNumberListener(listeners);
    }

    /// <summary>
    /// Slot 28 must be filled before this runs.
    /// </summary>
    public void RemoveRecordRealNumberListener(IRecordRealNumberListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = recordRealNumberListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveRecordRealNumberListener();
        }
        else
        {
            ReplaceRecordRealNumberListener(listeners);
        }
    }

    // RVOMove
    public RVOMoveComponent rVOMove { get { return (RVOMoveComponent)GetComponent(93); } }
    /// <summary>
    /// Slot 93 holds MoveActorID, TargetID and the FP KeepDis, the same shape as slot 84 but stored
    /// apart from it.
    /// </summary>
    public bool hasRVOMove { get { return HasComponent(93); } }

    /// <summary>
    /// Throws if slot 93 is filled.
    /// </summary>
    public void AddRVOMove(uint newMoveActorID, uint newTargetID, FP newKeepDis)
    {
        var index = 93;
        var component = CreateComponent<RVOMoveComponent>(index);
        component.MoveActorID = newMoveActorID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all three values in either state.
    /// </summary>
    public void ReplaceRVOMove(uint newMoveActorID, uint newTargetID, FP newKeepDis)
    {
        var index = 93;
        var component = CreateComponent<RVOMoveComponent>(index);
        component.MoveActorID = newMoveActorID;
        component.TargetID = newTargetID;
        component.KeepDis = newKeepDis;
        ReplaceComponent(index, component);
    }

    public void RemoveRVOMove()
    {
        RemoveComponent(93);
    }

    // ShieldChg
    public ShieldChgComponent shieldChg { get { return (ShieldChgComponent)GetComponent(94); } }
    /// <summary>
    /// Slot 94 pairs HeroInstanceId with the HasShield flag.
    /// </summary>
    public bool hasShieldChg { get { return HasComponent(94); } }

    /// <summary>
    /// Throws if slot 94 is filled.
    /// </summary>
    public void AddShieldChg(uint newHeroInstanceId, bool newHasShield)
    {
        var index = 94;
        var component = CreateComponent<ShieldChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.HasShield = newHasShield;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both values together.
    /// </summary>
    public void ReplaceShieldChg(uint newHeroInstanceId, bool newHasShield)
    {
        var index = 94;
        var component = CreateComponent<ShieldChgComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.HasShield = newHasShield;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldChg()
    {
        RemoveComponent(94);
    }

    // ShieldChgListener
    public ShieldChgListenerComponent shieldChgListener { get { return (ShieldChgListenerComponent)GetComponent(29); } }
    /// <summary>
    /// Slot 29 carries the IShieldChgListener list.
    /// </summary>
    public bool hasShieldChgListener { get { return HasComponent(29); } }

    public void AddShieldChgListener(List<IShieldChgListener> newValue)
    {
        var index = 29;
        var component = CreateComponent<ShieldChgListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceShieldChgListener(List<IShieldChgListener> newValue)
    {
        var index = 29;
        var component = CreateComponent<ShieldChgListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldChgListener()
    {
        RemoveComponent(29);
    }

    /// <summary>
    /// Appends without filtering duplicates.
    /// </summary>
    public void AddShieldChgListener(IShieldChgListener value)
    {
        var listeners = hasShieldChgListener ? shieldChgListener.value : new List<IShieldChgListener>();
        listeners.Add(value);
        ReplaceShieldChgListener(listeners);
    }

    /// <summary>
    /// Slot 29 must be filled; an absent observer leaves the list unchanged.
    /// </summary>
    public void RemoveShieldChgListener(IShieldChgListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = shieldChgListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveShieldChgListener();
        }
        else
        {
            ReplaceShieldChgListener(listeners);
        }
    }

    // ShieldManage
    public ShieldManageComponent shieldManage { get { return (ShieldManageComponent)GetComponent(95); } }
    /// <summary>
    /// Slot 95 holds HeroInstanceId and a List of ShieldInfo.
    /// </summary>
    public bool hasShieldManage { get { return HasComponent(95); } }

    /// <summary>
    /// Throws if slot 95 is filled; the list is kept by reference.
    /// </summary>
    public void AddShieldManage(uint newHeroInstanceId, List<ShieldInfo> newShieldInfoList)
    {
        var index = 95;
        var component = CreateComponent<ShieldManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new wrapper, which raises the event that edits made to the list in place do not.
    /// </summary>
    public void ReplaceShieldManage(uint newHeroInstanceId, List<ShieldInfo> newShieldInfoList)
    {
        var index = 95;
        var component = CreateComponent<ShieldManageComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.ShieldInfoList = newShieldInfoList;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldManage()
    {
        RemoveComponent(95);
    }

    // ShieldManageListener
    public ShieldManageListenerComponent shieldManageListener { get { return (ShieldManageListenerComponent)GetComponent(30); } }
    /// <summary>
    /// Slot 30 carries the IShieldManageListener list.
    /// </summary>
    public bool hasShieldManageListener { get { return HasComponent(30); } }

    public void AddShieldManageListener(List<IShieldManageListener> newValue)
    {
        var index = 30;
        var component = CreateComponent<ShieldManageListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceShieldManageListener(List<IShieldManageListener> newValue)
    {
        var index = 30;
        var component = CreateComponent<ShieldManageListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShieldManageListener()
    {
        RemoveComponent(30);
    }

    /// <summary>
    /// Creates the list when slot 30 is empty, appends, then re-attaches.
    /// </summary>
    public void AddShieldManageListener(IShieldManageListener value)
    {
        var listeners = hasShieldManageListener ? shieldManageListener.value : new List<IShieldManageListener>();
        listeners.Add(value);
        ReplaceShieldManageListener(listeners);
    }

    /// <summary>
    /// Slot 30 must be filled before the list is read.
    /// </summary>
    public void RemoveShieldManageListener(IShieldManageListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = shieldManageListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveShieldManageListener();
        }
        else
        {
            ReplaceShieldManageListener(listeners);
        }
    }

    // Skill
    public SkillComponent skill { get { return (SkillComponent)GetComponent(96); } }
    /// <summary>
    /// Slot 96 holds eleven values, including a SkillLevelData, three FP timings, owner and target
    /// ids, a bullet id and a TSVector Towards.
    /// </summary>
    public bool hasSkill { get { return HasComponent(96); } }

    /// <summary>
    /// Throws if slot 96 is filled; all eleven fields are written before attaching.
    /// </summary>
    public void AddSkill(SkillLevelData newSkillLevelRef, FP newCastTime, FP newDuration, FP newHitDelay, bool newIsHited, uint newOwerInstanceId, uint newTargetInstanceId, int newBulletId, EWCGSpecialHurtTipType newHurtTipType, bool newIsCastSkill, TSVector newTowards)
    {
        var index = 96;
        var component = CreateComponent<SkillComponent>(index);
        component.SkillLevelRef = newSkillLevelRef;
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.HitDelay = newHitDelay;
        component.IsHited = newIsHited;
        component.OwerInstanceId = newOwerInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.BulletId = newBulletId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        component.Towards = newTowards;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all eleven fields, so callers changing one timing pass every other value again.
    /// </summary>
    public void ReplaceSkill(SkillLevelData newSkillLevelRef, FP newCastTime, FP newDuration, FP newHitDelay, bool newIsHited, uint newOwerInstanceId, uint newTargetInstanceId, int newBulletId, EWCGSpecialHurtTipType newHurtTipType, bool newIsCastSkill, TSVector newTowards)
    {
        var index = 96;
        var component = CreateComponent<SkillComponent>(index);
        component.SkillLevelRef = newSkillLevelRef;
        component.CastTime = newCastTime;
        component.Duration = newDuration;
        component.HitDelay = newHitDelay;
        component.IsHited = newIsHited;
        component.OwerInstanceId = newOwerInstanceId;
        component.TargetInstanceId = newTargetInstanceId;
        component.BulletId = newBulletId;
        component.HurtTipType = newHurtTipType;
        component.IsCastSkill = newIsCastSkill;
        component.Towards = newTowards;
        ReplaceComponent(index, component);
    }

    public void RemoveSkill()
    {
        RemoveComponent(96);
    }

    // SkillCooldown
    public SkillCooldownComponent skillCooldown { get { return (SkillCooldownComponent)GetComponent(97); } }
    /// <summary>
    /// Slot 97 holds a List of SkillCooldown.
    /// </summary>
    public bool hasSkillCooldown { get { return HasComponent(97); } }

    /// <summary>
    /// Throws if slot 97 is filled; the list is kept by reference.
    /// </summary>
    public void AddSkillCooldown(List<SkillCooldown> newCooldownData)
    {
        var index = 97;
        var component = CreateComponent<SkillCooldownComponent>(index);
        component.CooldownData = newCooldownData;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a wrapper around the given list in either state.
    /// </summary>
    public void ReplaceSkillCooldown(List<SkillCooldown> newCooldownData)
    {
        var index = 97;
        var component = CreateComponent<SkillCooldownComponent>(index);
        component.CooldownData = newCooldownData;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillCooldown()
    {
        RemoveComponent(97);
    }

    // SkillDamageAllInfo
    public SkillDamageAllInfoComponent skillDamageAllInfo { get { return (SkillDamageAllInfoComponent)GetComponent(98); } }
    /// <summary>
    /// Slot 98 holds a Dictionary of SkillDamageInfo keyed by uint.
    /// </summary>
    public bool hasSkillDamageAllInfo { get { return HasComponent(98); } }

    /// <summary>
    /// Throws if slot 98 is filled; the dictionary is shared with the caller, not copied.
    /// </summary>
    public void AddSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo)
    {
        var index = 98;
        var component = CreateComponent<SkillDamageAllInfoComponent>(index);
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the wrapper; changes made to the dictionary in place raise no event by themselves.
    /// </summary>
    public void ReplaceSkillDamageAllInfo(Dictionary<uint, SkillDamageInfo> newDicSkillDamageAllInfo)
    {
        var index = 98;
        var component = CreateComponent<SkillDamageAllInfoComponent>(index);
        component.DicSkillDamageAllInfo = newDicSkillDamageAllInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillDamageAllInfo()
    {
        RemoveComponent(98);
    }

    // SkillEffect
    public SkillEffectComponent skillEffect { get { return (SkillEffectComponent)GetComponent(99); } }
    /// <summary>
    /// Slot 99 holds CasterID, EffectTargetID, a long SfxID and the IsCastSkill flag.
    /// </summary>
    public bool hasSkillEffect { get { return HasComponent(99); } }

    /// <summary>
    /// Throws if slot 99 is filled.
    /// </summary>
    public void AddSkillEffect(uint newCasterID, uint newEffectTargetID, long newSfxID, bool newIsCastSkill)
    {
        var index = 99;
        var component = CreateComponent<SkillEffectComponent>(index);
        component.CasterID = newCasterID;
        component.EffectTargetID = newEffectTargetID;
        component.SfxID = newSfxID;
        component.IsCastSkill = newIsCastSkill;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all four values in either state.
    /// </summary>
    public void ReplaceSkillEffect(uint newCasterID, uint newEffectTargetID, long newSfxID, bool newIsCastSkill)
    {
        var index = 99;
        var component = CreateComponent<SkillEffectComponent>(index);
        component.CasterID = newCasterID;
        component.EffectTargetID = newEffectTargetID;
        component.SfxID = newSfxID;
        component.IsCastSkill = newIsCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillEffect()
    {
        RemoveComponent(99);
    }

    // SkillEffectListener
    public SkillEffectListenerComponent skillEffectListener { get { return (SkillEffectListenerComponent)GetComponent(31); } }
    /// <summary>
    /// Slot 31 carries the ISkillEffectListener list.
    /// </summary>
    public bool hasSkillEffectListener { get { return HasComponent(31); } }

    public void AddSkillEffectListener(List<ISkillEffectListener> newValue)
    {
        var index = 31;
        var component = CreateComponent<SkillEffectListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceSkillEffectListener(List<ISkillEffectListener> newValue)
    {
        var index = 31;
        var component = CreateComponent<SkillEffectListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillEffectListener()
    {
        RemoveComponent(31);
    }

    /// <summary>
    /// Appends to the existing or a new list.
    /// </summary>
    public void AddSkillEffectListener(ISkillEffectListener value)
    {
        var listeners = hasSkillEffectListener ? skillEffectListener.value : new List<ISkillEffectListener>();
        listeners.Add(value);
        ReplaceSkillEffectListener(listeners);
    }

    /// <summary>
    /// Slot 31 must be filled; only the first match is removed.
    /// </summary>
    public void RemoveSkillEffectListener(ISkillEffectListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = skillEffectListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveSkillEffectListener();
        }
        else
        {
            ReplaceSkillEffectListener(listeners);
        }
    }

    // SkillListener
    public SkillListenerComponent skillListener { get { return (SkillListenerComponent)GetComponent(32); } }
    /// <summary>
    /// Slot 32 carries the ISkillListener list, stored apart from the Skill data in slot 96.
    /// </summary>
    public bool hasSkillListener { get { return HasComponent(32); } }

    public void AddSkillListener(List<ISkillListener> newValue)
    {
        var index = 32;
        var component = CreateComponent<SkillListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceSkillListener(List<ISkillListener> newValue)
    {
        var index = 32;
        var component = CreateComponent<SkillListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillListener()
    {
        RemoveComponent(32);
    }

    /// <summary>
    /// Appends, creating the list on first use, and re-attaches it.
    /// </summary>
    public void AddSkillListener(ISkillListener value)
    {
        var listeners = hasSkillListener ? skillListener.value : new List<ISkillListener>();
        listeners.Add(value);
        ReplaceSkillListener(listeners);
    }

    /// <summary>
    /// Slot 32 must be filled before this runs.
    /// </summary>
    public void RemoveSkillListener(ISkillListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = skillListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveSkillListener();
        }
        else
        {
            ReplaceSkillListener(listeners);
        }
    }

    // SkillReleaseSwitch
    public SkillReleaseSwitchComponent skillReleaseSwitch { get { return (SkillReleaseSwitchComponent)GetComponent(101); } }
    /// <summary>
    /// Slot 101 holds the IsCanCastSkill flag.
    /// </summary>
    public bool hasSkillReleaseSwitch { get { return HasComponent(101); } }

    /// <summary>
    /// Throws if slot 101 is filled.
    /// </summary>
    public void AddSkillReleaseSwitch(bool newIsCanCastSkill)
    {
        var index = 101;
        var component = CreateComponent<SkillReleaseSwitchComponent>(index);
        component.IsCanCastSkill = newIsCanCastSkill;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in the flag in either state and raises a replaced event even when it is unchanged.
    /// </summary>
    public void ReplaceSkillReleaseSwitch(bool newIsCanCastSkill)
    {
        var index = 101;
        var component = CreateComponent<SkillReleaseSwitchComponent>(index);
        component.IsCanCastSkill = newIsCanCastSkill;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillReleaseSwitch()
    {
        RemoveComponent(101);
    }

    // SkillReleaseSwitchListener
    public SkillReleaseSwitchListenerComponent skillReleaseSwitchListener { get { return (SkillReleaseSwitchListenerComponent)GetComponent(33); } }
    /// <summary>
    /// Slot 33 carries the ISkillReleaseSwitchListener list.
    /// </summary>
    public bool hasSkillReleaseSwitchListener { get { return HasComponent(33); } }

    public void AddSkillReleaseSwitchListener(List<ISkillReleaseSwitchListener> newValue)
    {
        var index = 33;
        var component = CreateComponent<SkillReleaseSwitchListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceSkillReleaseSwitchListener(List<ISkillReleaseSwitchListener> newValue)
    {
        var index = 33;
        var component = CreateComponent<SkillReleaseSwitchListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSkillReleaseSwitchListener()
    {
        RemoveComponent(33);
    }

    /// <summary>
    /// Appends to the existing or a new list.
    /// </summary>
    public void AddSkillReleaseSwitchListener(ISkillReleaseSwitchListener value)
    {
        var listeners = hasSkillReleaseSwitchListener ? skillReleaseSwitchListener.value : new List<ISkillReleaseSwitchListener>();
        listeners.Add(value);
        ReplaceSkillReleaseSwitchListener(listeners);
    }

    /// <summary>
    /// Slot 33 must be filled; with the flag false an emptied list stays attached.
    /// </summary>
    public void RemoveSkillReleaseSwitchListener(ISkillReleaseSwitchListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = skillReleaseSwitchListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveSkillReleaseSwitchListener();
        }
        else
        {
            ReplaceSkillReleaseSwitchListener(listeners);
        }
    }

    // SoundManage
    public SoundManageComponent soundManage { get { return (SoundManageComponent)GetComponent(102); } }
    /// <summary>
    /// Slot 102 holds a List of int named PlaySoundID.
    /// </summary>
    public bool hasSoundManage { get { return HasComponent(102); } }

    /// <summary>
    /// Throws if slot 102 is filled; the list is kept by reference.
    /// </summary>
    public void AddSoundManage(List<int> newPlaySoundID)
    {
        var index = 102;
        var component = CreateComponent<SoundManageComponent>(index);
        component.PlaySoundID = newPlaySoundID;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a wrapper around the given list in either state.
    /// </summary>
    public void ReplaceSoundManage(List<int> newPlaySoundID)
    {
        var index = 102;
        var component = CreateComponent<SoundManageComponent>(index);
        component.PlaySoundID = newPlaySoundID;
        ReplaceComponent(index, component);
    }

    public void RemoveSoundManage()
    {
        RemoveComponent(102);
    }

    // SoundManageListener
    public SoundManageListenerComponent soundManageListener { get { return (SoundManageListenerComponent)GetComponent(109); } }
    /// <summary>
    /// Slot 109 carries the ISoundManageListener list; this listener slot sits above the data slots
    /// rather than among 0 through 33.
    /// </summary>
    public bool hasSoundManageListener { get { return HasComponent(109); } }

    public void AddSoundManageListener(List<ISoundManageListener> newValue)
    {
        var index = 109;
        var component = CreateComponent<SoundManageListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceSoundManageListener(List<ISoundManageListener> newValue)
    {
        var index = 109;
        var component = CreateComponent<SoundManageListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSoundManageListener()
    {
        RemoveComponent(109);
    }

    /// <summary>
    /// Creates the list when slot 109 is empty, appends, then re-attaches.
    /// </summary>
    public void AddSoundManageListener(ISoundManageListener value)
    {
        var listeners = hasSoundManageListener ? soundManageListener.value : new List<ISoundManageListener>();
        listeners.Add(value);
        ReplaceSoundManageListener(listeners);
    }

    /// <summary>
    /// Slot 109 must be filled before the list is read.
    /// </summary>
    public void RemoveSoundManageListener(ISoundManageListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = soundManageListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveSoundManageListener();
        }
        else
        {
            ReplaceSoundManageListener(listeners);
        }
    }

    // StatusDisappear
    public StatusDisappearComponent statusDisappear { get { return (StatusDisappearComponent)GetComponent(103); } }
    /// <summary>
    /// Slot 103 pairs HeroInstanceId with an SLGGame.RefData.Buff, the same shape as slot 42.
    /// </summary>
    public bool hasStatusDisappear { get { return HasComponent(103); } }

    /// <summary>
    /// Throws if slot 103 is filled.
    /// </summary>
    public void AddStatusDisappear(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo)
    {
        var index = 103;
        var component = CreateComponent<StatusDisappearComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both values together.
    /// </summary>
    public void ReplaceStatusDisappear(uint newHeroInstanceId, SLGGame.RefData.Buff newBuffInfo)
    {
        var index = 103;
        var component = CreateComponent<StatusDisappearComponent>(index);
        component.HeroInstanceId = newHeroInstanceId;
        component.BuffInfo = newBuffInfo;
        ReplaceComponent(index, component);
    }

    public void RemoveStatusDisappear()
    {
        RemoveComponent(103);
    }

    // StatusDisappearListener
    public StatusDisappearListenerComponent statusDisappearListener { get { return (StatusDisappearListenerComponent)GetComponent(110); } }
    /// <summary>
    /// Slot 110 carries the IStatusDisappearListener list.
    /// </summary>
    public bool hasStatusDisappearListener { get { return HasComponent(110); } }

    public void AddStatusDisappearListener(List<IStatusDisappearListener> newValue)
    {
        var index = 110;
        var component = CreateComponent<StatusDisappearListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceStatusDisappearListener(List<IStatusDisappearListener> newValue)
    {
        var index = 110;
        var component = CreateComponent<StatusDisappearListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStatusDisappearListener()
    {
        RemoveComponent(110);
    }

    /// <summary>
    /// Appends without filtering duplicates.
    /// </summary>
    public void AddStatusDisappearListener(IStatusDisappearListener value)
    {
        var listeners = hasStatusDisappearListener ? statusDisappearListener.value : new List<IStatusDisappearListener>();
        listeners.Add(value);
        ReplaceStatusDisappearListener(listeners);
    }

    /// <summary>
    /// Slot 110 must be filled; an absent observer leaves the list unchanged.
    /// </summary>
    public void RemoveStatusDisappearListener(IStatusDisappearListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = statusDisappearListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveStatusDisappearListener();
        }
        else
        {
            ReplaceStatusDisappearListener(listeners);
        }
    }

    // Subordinate
    public SubordinateComponent subordinate { get { return (SubordinateComponent)GetComponent(104); } }
    /// <summary>
    /// Slot 104 holds a List of uint named ArmySidList.
    /// </summary>
    public bool hasSubordinate { get { return HasComponent(104); } }

    /// <summary>
    /// Throws if slot 104 is filled; the list is shared with the caller.
    /// </summary>
    public void AddSubordinate(List<uint> newArmySidList)
    {
        var index = 104;
        var component = CreateComponent<SubordinateComponent>(index);
        component.ArmySidList = newArmySidList;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a wrapper around the given list in either state.
    /// </summary>
    public void ReplaceSubordinate(List<uint> newArmySidList)
    {
        var index = 104;
        var component = CreateComponent<SubordinateComponent>(index);
        component.ArmySidList = newArmySidList;
        ReplaceComponent(index, component);
    }

    public void RemoveSubordinate()
    {
        RemoveComponent(104);
    }

    // Summoner
    public SummonerComponent summoner { get { return (SummonerComponent)GetComponent(105); } }
    /// <summary>
    /// Slot 105 holds one uint, OwnerId.
    /// </summary>
    public bool hasSummoner { get { return HasComponent(105); } }

    /// <summary>
    /// Throws if slot 105 is filled.
    /// </summary>
    public void AddSummoner(uint newOwnerId)
    {
        var index = 105;
        var component = CreateComponent<SummonerComponent>(index);
        component.OwnerId = newOwnerId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces OwnerId in either state.
    /// </summary>
    public void ReplaceSummoner(uint newOwnerId)
    {
        var index = 105;
        var component = CreateComponent<SummonerComponent>(index);
        component.OwnerId = newOwnerId;
        ReplaceComponent(index, component);
    }

    public void RemoveSummoner()
    {
        RemoveComponent(105);
    }

    // Time
    public TimeComponent time { get { return (TimeComponent)GetComponent(106); } }
    /// <summary>
    /// Slot 106 holds six FP values and the simulation flag; FrameCount is stored as FP rather than
    /// as an integer.
    /// </summary>
    public bool hasTime { get { return HasComponent(106); } }

    /// <summary>
    /// Throws if slot 106 is filled; all seven fields are written.
    /// </summary>
    public void AddTime(FP newBattleStartTime, FP newFrameCount, FP newDeltaTime, FP newTime, bool newSimulation, FP newRealTime, FP newBattleMaxDuration)
    {
        var index = 106;
        var component = CreateComponent<TimeComponent>(index);
        component.BattleStartTime = newBattleStartTime;
        component.FrameCount = newFrameCount;
        component.DeltaTime = newDeltaTime;
        component.Time = newTime;
        component.simulation = newSimulation;
        component.RealTime = newRealTime;
        component.BattleMaxDuration = newBattleMaxDuration;
        AddComponent(index, component);
    }

    /// <summary>
    /// Every field is rewritten on each call, so advancing Time or FrameCount means passing
    /// BattleStartTime, BattleMaxDuration and the rest again.
    /// </summary>
    public void ReplaceTime(FP newBattleStartTime, FP newFrameCount, FP newDeltaTime, FP newTime, bool newSimulation, FP newRealTime, FP newBattleMaxDuration)
    {
        var index = 106;
        var component = CreateComponent<TimeComponent>(index);
        component.BattleStartTime = newBattleStartTime;
        component.FrameCount = newFrameCount;
        component.DeltaTime = newDeltaTime;
        component.Time = newTime;
        component.simulation = newSimulation;
        component.RealTime = newRealTime;
        component.BattleMaxDuration = newBattleMaxDuration;
        ReplaceComponent(index, component);
    }

    public void RemoveTime()
    {
        RemoveComponent(106);
    }

    // Valocity
    public ValocityComponent valocity { get { return (ValocityComponent)GetComponent(107); } }
    /// <summary>
    /// Slot 107 pairs the FP Value with an FP Coefficient.
    /// </summary>
    public bool hasValocity { get { return HasComponent(107); } }

    /// <summary>
    /// Throws if slot 107 is filled.
    /// </summary>
    public void AddValocity(FP newValue, FP newCoefficient)
    {
        var index = 107;
        var component = CreateComponent<ValocityComponent>(index);
        component.Value = newValue;
        component.Coefficient = newCoefficient;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces both numbers together in either state.
    /// </summary>
    public void ReplaceValocity(FP newValue, FP newCoefficient)
    {
        var index = 107;
        var component = CreateComponent<ValocityComponent>(index);
        component.Value = newValue;
        component.Coefficient = newCoefficient;
        ReplaceComponent(index, component);
    }

    public void RemoveValocity()
    {
        RemoveComponent(107);
    }

    // ValocityListener
    public ValocityListenerComponent valocityListener { get { return (ValocityListenerComponent)GetComponent(111); } }
    /// <summary>
    /// Slot 111 carries the IValocityListener list.
    /// </summary>
    public bool hasValocityListener { get { return HasComponent(111); } }

    public void AddValocityListener(List<IValocityListener> newValue)
    {
        var index = 111;
        var component = CreateComponent<ValocityListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceValocityListener(List<IValocityListener> newValue)
    {
        var index = 111;
        var component = CreateComponent<ValocityListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveValocityListener()
    {
        RemoveComponent(111);
    }

    /// <summary>
    /// Appends to the existing or a new list and re-attaches it.
    /// </summary>
    public void AddValocityListener(IValocityListener value)
    {
        var listeners = hasValocityListener ? valocityListener.value : new List<IValocityListener>();
        listeners.Add(value);
        ReplaceValocityListener(listeners);
    }

    /// <summary>
    /// Slot 111 must be filled before this runs.
    /// </summary>
    public void RemoveValocityListener(IValocityListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = valocityListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveValocityListener();
        }
        else
        {
            ReplaceValocityListener(listeners);
        }
    }

    // Wound
    public WoundComponent wound { get { return (WoundComponent)GetComponent(108); } }
    /// <summary>
    /// Slot 108 holds seven values, including the FP DamageValue, an SLGGame.RefData.Effect and
    /// attacker and injured ids.
    /// </summary>
    public bool hasWound { get { return HasComponent(108); } }

    /// <summary>
    /// Throws if slot 108 is filled, so a second Wound on the same entity needs Replace or a prior
    /// Remove.
    /// </summary>
    public void AddWound(FP newDamageValue, int newSkillID, SLGGame.RefData.Effect newEffectData, uint newAttackInstanceId, uint newInjuredInstanceId, int newAttackInRefID, EWCGSpecialHurtTipType newHurtTipType)
    {
        var index = 108;
        var component = CreateComponent<WoundComponent>(index);
        component.DamageValue = newDamageValue;
        component.SkillID = newSkillID;
        component.EffectData = newEffectData;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.AttackInRefID = newAttackInRefID;
        component.HurtTipType = newHurtTipType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Rewrites all seven fields and pools any component it displaces.
    /// </summary>
    public void ReplaceWound(FP newDamageValue, int newSkillID, SLGGame.RefData.Effect newEffectData, uint newAttackInstanceId, uint newInjuredInstanceId, int newAttackInRefID, EWCGSpecialHurtTipType newHurtTipType)
    {
        var index = 108;
        var component = CreateComponent<WoundComponent>(index);
        component.DamageValue = newDamageValue;
        component.SkillID = newSkillID;
        component.EffectData = newEffectData;
        component.AttackInstanceId = newAttackInstanceId;
        component.InjuredInstanceId = newInjuredInstanceId;
        component.AttackInRefID = newAttackInRefID;
        component.HurtTipType = newHurtTipType;
        ReplaceComponent(index, component);
    }

    public void RemoveWound()
    {
        RemoveComponent(108);
    }

    // WoundListener
    public WoundListenerComponent woundListener { get { return (WoundListenerComponent)GetComponent(112); } }
    /// <summary>
    /// Slot 112, the highest index in use, carries the IWoundListener list.
    /// </summary>
    public bool hasWoundListener { get { return HasComponent(112); } }

    public void AddWoundListener(List<IWoundListener> newValue)
    {
        var index = 112;
        var component = CreateComponent<WoundListenerComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Attaches or swaps in either state.
    /// </summary>
    public void ReplaceWoundListener(List<IWoundListener> newValue)
    {
        var index = 112;
        var component = CreateComponent<WoundListenerComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWoundListener()
    {
        RemoveComponent(112);
    }

    /// <summary>
    /// Creates the list when slot 112 is empty, appends, then pushes it back through Replace.
    /// </summary>
    public void AddWoundListener(IWoundListener value)
    {
        var listeners = hasWoundListener ? woundListener.value : new List<IWoundListener>();
        listeners.Add(value);
        ReplaceWoundListener(listeners);
    }

    /// <summary>
    /// Slot 112 must be filled. Example: [w] minus w leaves an empty list, and the component is
    /// removed under the default flag or kept holding that empty list when the flag is false.
    /// </summary>
    public void RemoveWoundListener(IWoundListener value, bool removeComponentWhenEmpty = true)
    {
        var listeners = woundListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0)
        {
            RemoveWoundListener();
        }
        else
        {
            ReplaceWoundListener(listeners);
        }
    }
}
