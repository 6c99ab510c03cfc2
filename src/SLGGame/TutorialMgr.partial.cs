using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public partial class TutorialMgr
    {
        /// <summary>Buttons carrying optional tutorial highlights, and the tutorials a click on each completes.</summary>
        private Dictionary<GameObject, List<long>> optionTutorialDic;
        /// <summary>The highlight effect on each such button.</summary>
        private Dictionary<GameObject, ManekiObj> optionTutorialManekiDic;
    }
}
