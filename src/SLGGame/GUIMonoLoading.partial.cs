using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoLoading
    {
        public Text txtTip;
        public Text txtSldVale;
        public Slider SldLoading;
    }
}
