// The server stand-ins the host starts before the first scene (stubs/Servers), and the client's settings pointed at them.
using System.Collections.Generic;
using GarvaFen;
using Servers;

namespace Host
{
    public static class StandIns
    {
        public static PhpServer php;
        public static LoginServer login;

        /// <summary>
        /// Starts the PHP, login and game server stand-ins on free loopback ports (the PHP one stays stopped
        /// when _phpDown) and points the platform's settings at the first two (the login server hands out
        /// the game server's gate, whose check codes the game server asks it of).
        /// </summary>
        public static void start(bool _phpDown)
        {
            // The game server keeps its players under the data folder, as the login server keeps its accounts.
            GameServer.instance.saveFile = System.IO.Path.Combine(UnityEngine.Engine.PersistentPath, "servers", "gameServer.json");
            GameServer.instance.start();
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
