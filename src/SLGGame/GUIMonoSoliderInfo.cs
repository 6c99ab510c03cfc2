/*
 * Names the soldier window prefab in ui/ui_game and holds its widgets: troop icon, quality and
 * type images, two name labels, count, power, capacity and load labels, image lists for troops it
 * restrains and is restrained by, star rows, cost rows, and two grouped panels for the recruit
 * setup and its finish buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>The soldier (recruit) window: the troop, what it beats and fears, its cost and the recruit bar.</summary>
    public class GUIMonoSoliderInfo : GarvaFen._AALBasicUIWndMono
    {
        public static string assetPath
        {
            get { return "ui/ui_game"; }
        }

        public static string objName
        {
            get { return "Win_SoliderInfo"; }
        }

        /// <summary>
        /// Serializable so Unity stores each star row, an icon with its star images, inside
        /// starsList.
        /// </summary>
        [Serializable]
        public class StarInfo
        {
            public Image icon;
            public List<Image> stars = new List<Image>();
        }

        /// <summary>
        /// Groups the recruit setup: a slider and input field for the amount, total and description
        /// labels, base and actual time labels, and the resource rows the batch needs.
        /// </summary>
        [Serializable]
        public class ReadyManageInfo
        {
            public GameObject parentGo;
            public GameObject timeGo;
            public Slider manageSilder;
            public InputField inputField;
            public Text totalTxt;
            public Text desTxt;
            public Text orginTime;
            public Text realTime;
            public List<GUIMonoSoliderResourceItem> resouceItemList = new List<GUIMonoSoliderResourceItem>();
        }

        /// <summary>
        /// Groups the recruit action buttons: instant finish with its gold cost label, and done.
        /// </summary>
        [Serializable]
        public class ReadyManageFunction
        {
            public GameObject parentGo;
            public GameObject completeImmediatelyBtn;
            public GameObject doneBtn;
            public Text immediatelyGold;
        }

        public GameObject closeBtn;
        public GameObject goToBtn;
        public GameObject nullGo;
        public Text nullTxt;
        public Image icon;
        public Image quality;
        public Image soliderTypeIcon;
        public Text soliderNameTxt_0;
        public Text soliderNameTxt_1;
        public Text num;
        public Text powerTxt;
        public Text capacityTxt;
        public Text loadTxt;
        public List<Image> restrainList = new List<Image>();
        public List<Image> beRestrainedList = new List<Image>();
        public List<StarInfo> starsList = new List<StarInfo>();
        public List<GUIMonoSoliderCostRes> costResList = new List<GUIMonoSoliderCostRes>();
        public ReadyManageInfo readyManageInfo;
        public ReadyManageFunction readyManageFunction;
    }
}
