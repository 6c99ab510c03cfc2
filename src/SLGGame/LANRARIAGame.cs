/*
 * Forwards each member to the WCGGame singleton and adds no state or checks of its own, so results
 * and failures are those of WCGGame.
 */
using System;

namespace SLGGame
{
    /// <summary>
    /// The game manager under its other name: every member reaches WCGGame.instance.
    /// </summary>
    public class LANRARIAGame
    {
        /// <summary>
        /// Read on each access and never cached, so it follows whatever camera WCGGame holds at
        /// that moment.
        /// </summary>
        public WCGMainCameraMono mainCamera
        {
            get { return WCGGame.instance.mainCamera; }
        }

        /// <summary>
        /// Static like WCGGame.Quit, so it needs no LANRARIAGame instance.
        /// </summary>
        public static void Quit()
        {
            WCGGame.Quit();
        }

        public string GetConnectServerIpV4()
        {
            return WCGGame.instance.GetConnectServerIpV4();
        }

        public void SetConnectServerIpv4(string _ip)
        {
            WCGGame.instance.SetConnectServerIpv4(_ip);
        }

        public void Login(Action _enterLoginStageCallback)
        {
            WCGGame.instance.Login(_enterLoginStageCallback);
        }

        public void AddAI(string _name, string _content)
        {
            WCGGame.instance.AddAI(_name, _content);
        }
    }
}
