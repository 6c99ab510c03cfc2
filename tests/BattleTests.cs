using System.Linq;
using SLGBattle;
using SLGGame.RefData;
using UnityEngine;

namespace Tests
{
    public class BattleTests
    {
        static readonly object _g_lock = new object();
        static bool _g_inited;

        static void init()
        {
            lock (_g_lock)
            {
                if (_g_inited)
                {
                    return;
                }
                Engine.RunInitializeOnLoadMethods(typeof(BattleController).Assembly);
                CLRefDataModule.Init(null);
                _g_inited = true;
            }
        }

        [Fact]
        public void Explore()
        {
            init();
            var battle = new BattleController();
            battle.CreateGuildBattle(GeneralTable.Instance.TutorialAllyTeam, GeneralTable.Instance.TutorialEnemyTeam, false, 7);
            battle.Update(true);
            var rec = battle.Contexts.meta.replayData.RecordData;
            System.Console.WriteLine("over=" + battle.IsOver + " victory=" + rec.Head.Victory + " frames=" + rec.Head.TotalFrameCount + " cmds=" + rec.Data.Count);
            foreach (var a in rec.FinalActors)
                System.Console.WriteLine(a.ActorSid + " " + a.ActorRefId + " " + a.Comp + " left=" + a.RemainingSoldier + " killed=" + a.BekilledSoldier + " out=" + a.ExportDamage + " in=" + a.BearDamage + " heal=" + a.TotalHeal);
            foreach (var d in rec.Data) System.Console.WriteLine(d.FrameCount + " " + d.ComponentType + " " + d.ComponentInfo);
            Assert.True(battle.IsOver);
            var replay = new BattleController();
            replay.CreateBattleReplay(rec);
            replay.Update(true);
            var rec2 = replay.Contexts.meta.replayData.RecordData;
            System.Console.WriteLine("replay over=" + replay.IsOver + " victory=" + replay.Contexts.logic.battleState.Victory + " frames=" + replay.Contexts.logic.time.FrameCount);
            foreach (var a in replay.Contexts.logic.GetEntitiesWithActorType(EnumActorType.HERO))
                System.Console.WriteLine(a.actorInstance.InstanceId + " hp=" + a.actorHp.Hp + " dead=" + a.isActorDead);
        }
    }
}
