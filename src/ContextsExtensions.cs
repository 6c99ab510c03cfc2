/*
 * Typed lookups over the entity indices that Contexts registers on the logic context. Each method
 * fetches an index by its key constant and casts it to the index type and key type used at
 * registration; a mismatched cast throws InvalidCastException.
 */
using System.Collections.Generic;
using Entitas;

public static class ContextsExtensions
{
    public static HashSet<LogicEntity> GetEntitiesWithActorInstanceBattlegroundID(this LogicContext context, int BattlegroundID)
    {
        // For an EntityIndex, GetEntities returns the index's own set for the key, which is empty
        // when no entity matches and changes as entities change. Copy it before iterating if the
        // loop adds or removes indexed components.
        return ((EntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.ActorInstanceBattlegroundID)).GetEntities(BattlegroundID);
    }

    public static HashSet<LogicEntity> GetEntitiesWithActorInstanceComp(this LogicContext context, SLGBattle.Comp Comp)
    {
        return ((EntityIndex<LogicEntity, SLGBattle.Comp>)context.GetEntityIndex(Contexts.ActorInstanceComp)).GetEntities(Comp);
    }

    public static LogicEntity GetEntityWithActorInstanceInstanceId(this LogicContext context, uint InstanceId)
    {
        // For a PrimaryEntityIndex, GetEntity returns null when no entity has the id, so callers
        // must check the result.
        return ((PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.ActorInstanceInstanceId)).GetEntity(InstanceId);
    }

    public static HashSet<LogicEntity> GetEntitiesWithActorType(this LogicContext context, SLGGame.RefData.EnumActorType Value)
    {
        return ((EntityIndex<LogicEntity, SLGGame.RefData.EnumActorType>)context.GetEntityIndex(Contexts.ActorType)).GetEntities(Value);
    }

    public static LogicEntity GetEntityWithAI(this LogicContext context, int Id)
    {
        return ((PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.AI)).GetEntity(Id);
    }

    public static LogicEntity GetEntityWithBuffManage(this LogicContext context, uint HeroInstanceId)
    {
        return ((PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.BuffManage)).GetEntity(HeroInstanceId);
    }

    public static LogicEntity GetEntityWithBuffProperties(this LogicContext context, uint HeroInstanceId)
    {
        return ((PrimaryEntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.BuffProperties)).GetEntity(HeroInstanceId);
    }

    public static LogicEntity GetEntityWithBuildArea(this LogicContext context, int Id)
    {
        return ((PrimaryEntityIndex<LogicEntity, int>)context.GetEntityIndex(Contexts.BuildArea)).GetEntity(Id);
    }

    public static HashSet<LogicEntity> GetEntitiesWithSkill(this LogicContext context, uint OwerInstanceId)
    {
        // OwerInstanceId is the key, so this returns all skill entities of one owner.
        return ((EntityIndex<LogicEntity, uint>)context.GetEntityIndex(Contexts.Skill)).GetEntities(OwerInstanceId);
    }
}
