/*
 * Event component, uniquely indexed by hero instance id, that lists that hero's shields. Each
 * ShieldInfo pairs a buff id with its fixed-point shield value.
 */
using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using TrueSync;

namespace SLGBattle
{
    [Event(false)]
    [LogicAttribute]
    public class ShieldManageComponent : IComponent
    {
        [PrimaryEntityIndex]
        public uint HeroInstanceId;

        public List<ShieldInfo> ShieldInfoList;
    }

    public class ShieldInfo
    {
        public int BuffID;
        public FP ShieldVale;
    }
}
