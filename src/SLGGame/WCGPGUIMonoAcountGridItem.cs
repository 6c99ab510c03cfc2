using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// One local account of the account list: its name on the button that selects it.
    /// </summary>
    public class WCGPGUIMonoAcountGridItem : _TALUGUIMonoGridItem
    {
        public Button btnSelect;
        public Text txtAccount;
    }
}
