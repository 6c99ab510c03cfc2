using Entitas;
using JetBrains.Annotations;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using SLGGame.RefData;

namespace SLGBattle
{
    // 角色添加状态
    [Event(false)]
    [LogicAttribute]
    public class AddHeroStatusComponent : IComponent
    {
        //角色ID
        public uint HeroInstanceId;

        //buff信息
        public Buff BuffInfo;
    }
}
