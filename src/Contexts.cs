/*
 * Bundles the logic, meta and view contexts and offers a lazily built shared instance. The
 * constructor creates the three contexts and then uses reflection to run every method marked
 * PostConstructor. Among those is InitializeEntityIndices, which registers lookup indices on the
 * logic context under the string keys declared here. The order matters: the indices need logic to
 * exist, and ContextsExtensions needs them to be registered before any lookup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public partial class Contexts : IContexts
{
    public static Contexts sharedInstance
    {
        get
        {
            // The first read creates the instance, and the setter can replace it.
            if (_sharedInstance == null)
            {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    static Contexts _sharedInstance;

    public LogicContext logic { get; set; }
    public MetaContext meta { get; set; }
    public ViewContext view { get; set; }

    /// <summary>
    /// A new array is built on each read, in the order logic, meta, view.
    /// </summary>
    public IContext[] allContexts { get { return new IContext[] { logic, meta, view }; } }

    public Contexts()
    {
        logic = new LogicContext();
        meta = new MetaContext();
        view = new ViewContext();

        // GetMethods returns public methods only, so a post-constructor must be public to run
        // here.
        var postConstructors = System.Linq.Enumerable.Where(
            GetType().GetMethods(),
            method => System.Attribute.IsDefined(method, typeof(PostConstructorAttribute))
        );

        foreach (var postConstructor in postConstructors)
        {
            postConstructor.Invoke(this, null);
        }
    }

    /// <summary>
    /// Resets each context in allContexts order.
    /// </summary>
    public void Reset()
    {
        var contexts = allContexts;
        for (int i = 0; i < contexts.Length; i++)
        {
            contexts[i].Reset();
        }
    }

    /// <summary>
    /// These constants are the keys under which the indices are stored and later fetched, so a
    /// lookup and its registration must use the same string.
    /// </summary>
    public const string ActorInstanceBattlegroundID = "ActorInstanceBattlegroundID";
    public const string ActorInstanceComp = "ActorInstanceComp";
    public const string ActorInstanceInstanceId = "ActorInstanceInstanceId";
    public const string ActorType = "ActorType";
    public const string AI = "AI";
    public const string Battle = "Battle";
    public const string BuffManage = "BuffManage";
    public const string BuffProperties = "BuffProperties";
    public const string BuildArea = "BuildArea";
    public const string BulletInstance = "BulletInstance";
    public const string DotManage = "DotManage";
    public const string ShieldManage = "ShieldManage";
    public const string Skill = "Skill";

    [PostConstructor]
    public void InitializeEntityIndices()
    {
        // The index passes in the component involved in the change (c), and the key is read from
        // that, or from e's current component when c is of another type. EntityIndex maps one key
        // to many entities; for example, two actors with BattlegroundID 3 share the set for key 3.
        logic.AddEntityIndex(new EntityIndex<LogicEntity, int>(
            ActorInstanceBattlegroundID,
            logic.GetGroup(LogicMatcher.ActorInstance),
            (e, c) => ((c as SLGBattle.ActorInstanceComponent) ?? e.actorInstance).BattlegroundID));
        logic.AddEntityIndex(new EntityIndex<LogicEntity, SLGBattle.Comp>(
            ActorInstanceComp,
            logic.GetGroup(LogicMatcher.ActorInstance),
            (e, c) => ((c as SLGBattle.ActorInstanceComponent) ?? e.actorInstance).Comp));
        // A primary index allows one entity per key, and Entitas throws if a second entity with
        // the same InstanceId joins.
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, uint>(
            ActorInstanceInstanceId,
            logic.GetGroup(LogicMatcher.ActorInstance),
            (e, c) => ((c as SLGBattle.ActorInstanceComponent) ?? e.actorInstance).InstanceId));
        logic.AddEntityIndex(new EntityIndex<LogicEntity, SLGGame.RefData.EnumActorType>(
            ActorType,
            logic.GetGroup(LogicMatcher.ActorType),
            (e, c) => ((c as SLGBattle.ActorTypeComponent) ?? e.actorType).Value));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, int>(
            AI,
            logic.GetGroup(LogicMatcher.AI),
            (e, c) => ((c as SLGBattle.AIComponent) ?? e.aI).Id));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, int>(
            Battle,
            logic.GetGroup(LogicMatcher.Battle),
            (e, c) => ((c as SLGBattle.BattleComponent) ?? e.battle).Index));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, uint>(
            BuffManage,
            logic.GetGroup(LogicMatcher.BuffManage),
            (e, c) => ((c as SLGBattle.BuffManageComponent) ?? e.buffManage).HeroInstanceId));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, uint>(
            BuffProperties,
            logic.GetGroup(LogicMatcher.BuffProperties),
            (e, c) => ((c as SLGBattle.BuffPropertiesComponent) ?? e.buffProperties).HeroInstanceId));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, int>(
            BuildArea,
            logic.GetGroup(LogicMatcher.BuildArea),
            (e, c) => ((c as SLGBattle.BuildAreaComponent) ?? e.buildArea).Id));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, int>(
            BulletInstance,
            logic.GetGroup(LogicMatcher.BulletInstance),
            (e, c) => ((c as SLGBattle.BulletInstanceComponent) ?? e.bulletInstance).InstanceId));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, uint>(
            DotManage,
            logic.GetGroup(LogicMatcher.DotManage),
            (e, c) => ((c as SLGBattle.DotManageComponent) ?? e.dotManage).HeroInstanceId));
        logic.AddEntityIndex(new PrimaryEntityIndex<LogicEntity, uint>(
            ShieldManage,
            logic.GetGroup(LogicMatcher.ShieldManage),
            (e, c) => ((c as SLGBattle.ShieldManageComponent) ?? e.shieldManage).HeroInstanceId));
        // This index is not primary, so one owner id can map to many skill entities.
        logic.AddEntityIndex(new EntityIndex<LogicEntity, uint>(
            Skill,
            logic.GetGroup(LogicMatcher.Skill),
            (e, c) => ((c as SLGBattle.SkillComponent) ?? e.skill).OwerInstanceId));
    }
}
