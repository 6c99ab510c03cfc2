/*
 * Resource core rooted at the local folder "wcg_plat", exposed through a shared instance that is
 * recreated if the static field is ever null.
 */
using GarvaFen;

namespace SLGGame
{
    public class WCGPlatResCore : ALResourceCore
    {
        private static WCGPlatResCore _g_instance = new WCGPlatResCore("wcg_plat");

        public WCGPlatResCore(string _localFolerPath) : base(_localFolerPath)
        {

        }

        public static WCGPlatResCore instance
        {
            get
            {
                if (_g_instance == null)
                {
                    _g_instance = new WCGPlatResCore("wcg_plat");
                }

                return _g_instance;
            }
        }
    }
}
