/*
 * Adds a head image, name, origin, target and time texts, and a close object to the march info.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoMarchInformation
    {
        public Image imgHead;
        public Text txtName;
        public Text txtFrom;
        public Text txtTarget;
        public Text txtTime;
        public GameObject btnClose;
    }
}
