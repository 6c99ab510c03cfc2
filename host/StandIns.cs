// The server stand-ins the host starts before the first scene (stubs/Servers), and the client's settings pointed at them;
// the game server's clock, and the fights of its marches on monsters computed with the client's battle code.
using System.Collections.Generic;
using System.Reflection;
using GarvaFen;
using Servers;
using SLGBattle;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Networking;

namespace Host
{
    public static class StandIns
    {
        public static PhpServer php;
        public static LoginServer login;

        /// <summary>
        /// Starts the PHP, login, game server and translation stand-ins on free loopback ports (the PHP one stays
        /// stopped when _phpDown) and points the platform's settings at the first two (the login server hands out
        /// the game server's gate) and the fixed hosts of the code at the PHP and translation ones.
        /// </summary>
        public static void start(bool _phpDown)
        {
            // The game server keeps its players under the data folder, as the login server and the device SDK keep their accounts.
            GameServer.instance.saveFile = System.IO.Path.Combine(UnityEngine.Engine.PersistentPath, "servers", "gameServer.json");
            GameServer.instance.start();
            DeviceSdk.instance.keepIn(System.IO.Path.Combine(UnityEngine.Engine.PersistentPath, "servers", "deviceSdk.txt"));
            php = new PhpServer();
            php.signKey = KeyUtils.SignKey;
            php.Start();
            if (_phpDown)
            {
                php.Stop();
            }
            login = new LoginServer();
            login.php = php;
            login.Start();
            pointSettings(php, login);
            GameServer.instance.fight = fight;
            Engine.AddSceneComponent(new GameObject("GameServerClock"), typeof(GameServerClock));
            TranslateServer translate = new TranslateServer();
            translate.Start();
            // The hosts the code names reach stand-ins here: GuestLogin's fallback address the PHP one, the chat's translation host
            // the translation one.
            UnityWebRequest.hostMap["203.0.113.10"] = php.baseUrl;
            UnityWebRequest.hostMap["translation.googleapis.com"] = translate.baseUrl;
        }

        /// <summary>Moves the game server's marches on each frame (their fights run the client's battle code on its thread).</summary>
        public class GameServerClock : MonoBehaviour
        {
            void Update()
            {
                GameServer.instance.update();
            }
        }

        /// <summary>
        /// A march's fight on a monster, as the server would fight it with the same battle code: the march's team (the
        /// player's, as the client holds it) against the monster team of the monster's row, fought without a view to its
        /// end; its record as the mail carries it (the raw string's bytes) and whether the march won.
        /// </summary>
        public static (byte[], bool) fight(GameServer.March _march, GameServer.Monster _monster)
        {
            BattleController battle = new BattleController();
            int seed = System.Environment.TickCount & int.MaxValue;
            SLGBattle.Services services = new SLGBattle.Services(battle.Contexts, seed);
            // The actors' ids come from the battle's services, which CreateBattle would only set after the list is made.
            typeof(BattleController).GetField("_servicesSystems", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(battle, services);
            object[] attackers = { new List<ActorCreateInfo>(), _march.teamId, new List<int>() };
            typeof(BattleController).GetMethod("AddAttackActors", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(battle, attackers);
            object[] defenders = { attackers[0], _monster.refId, Comp.Defender };
            typeof(BattleController).GetMethod("AddGuildActors", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(battle, defenders);
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_march.teamId);
            PlayrerBattleInfo attack = new PlayrerBattleInfo { PlayerComp = Comp.Attacker, PlayerName = Singleton<CharacterMgr>.instance.PlayerName, HaloList = team.TeamHaloList };
            PlayrerBattleInfo defence = new PlayrerBattleInfo { PlayerComp = Comp.Defender, PlayerName = SLGLanguageSqlite.instance.GetLanguage(GrandMapMonsterTable.GrandMapMonstersByKey(_monster.refId).NameKey) };
            battle.CreateBattle(0, false, seed, 1, services, (List<ActorCreateInfo>)defenders[0], attack, defence, EnumBattleType.ATTACKNPC);
            battle.Update(true);
            BattleRecord record = battle.Contexts.meta.replayData.RecordData;
            battle.DestroyBattle();
            return (System.Text.Encoding.UTF8.GetBytes(SLGBattle.Services.JsonService.ToJson(record)), record.Head.Victory);
        }

        public static void pointSettings(PhpServer _php, LoginServer _login)
        {
            ALSOGlobalSetting setting = ALSOGlobalSetting.Instance;
            WCGPlatLoginInfo info = null;
            foreach (WCGPlatLoginInfo i in setting.platInfoList)
            {
                if (i != null && i.platType == setting.platType) info = i;
            }
            if (info == null)
            {
                info = new WCGPlatLoginInfo();
                info.platType = setting.platType;
                setting.platInfoList.Add(info);
            }
            info.phpUrlForLoginList = new List<string> { _php.configUrl };
            info.connectServerIp = "127.0.0.1";
            info.connectServerPort = _login.port;
            // The gate opens for the check codes this login server hands out.
            GameServer.instance.loginServer = _login;
        }
    }
}
