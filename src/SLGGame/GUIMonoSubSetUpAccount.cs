using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// The account page of the settings window: player id, login platform, bind state and reward, and its buttons.
    /// </summary>
    public class GUIMonoSubSetUpAccount : _AALBasicUIWndMono
    {
        public Text playerId;
        public Image appIconImg;
        public Image imgBindIcon;
        public Text bindingInfoTxt;
        public GameObject bindedGo;
        public GameObject rewardGo;
        public Text txtBindReward;
        public GameObject goCommonBtn;
        public Button bindingBtn;
        public Button accountChangeBtn;
        public Button faceBookLoginBtn;
        public Button logoutBtn;
    }
}
