/*
 * Fields of a debug overlay: values named for a frame counter sampled every updateInterval
 * seconds, a list of IDebug pages, the index of the page shown, flags and an IP string.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public partial class LANRARIADebug
    {
        public float updateInterval = 0.5f;

        private int times = 1;
        private int frames;
        private float lastInterval;
        private float fps;

        private List<IDebug> debugList = new List<IDebug>();
        /// <summary>
        /// Starts at -1, which is before any index of debugList.
        /// </summary>
        private int showIndex = -1;
        private bool isShow;
        private bool isOpen;
        private string ipString = string.Empty;
    }
}
