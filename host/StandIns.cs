// The server stand-ins the host starts before the first scene (stubs/Servers), and the client's settings pointed at them.
using System.Collections.Generic;
using GarvaFen;
using Servers;
using UnityEngine.Networking;

namespace Host
{
    public static class StandIns
    {
        public static PhpServer php;
        public static LoginServer login;
        public static TranslateServer translate;

        /// <summary>
        /// Starts the PHP, login, game server and translation stand-ins on free loopback ports (the PHP one stays
        /// stopped when _phpDown) and points the platform's settings at the first two (the login server hands out
        /// the game server's gate) and the fixed hosts of the code at the PHP and translation ones.
        /// </summary>
        public static void start(bool _phpDown)
        {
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
            translate = new TranslateServer();
            translate.Start();
            // The hosts the code names reach stand-ins here: GuestLogin's fallback address the PHP one, the chat's translation host
            // the translation one.
            UnityWebRequest.hostMap["203.0.113.10"] = php.baseUrl;
            UnityWebRequest.hostMap["translation.googleapis.com"] = translate.baseUrl;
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
        }
    }
}
