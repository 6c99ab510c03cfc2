/*
 * Adds the minimap's references: close, go-to and input objects, the map image, city and flag
 * markers, city and position labels, a list of backpack items, and a nested class grouping the
 * detail panel's widgets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public partial class GUIMonoMiniMap
    {
        public GameObject btnClose;
        public GameObject btnGoto;
        public GameObject btnInput;
        public GameObject miniMapImg;
        public GameObject goCity;
        public GameObject goHomeFlag;
        public GameObject goPointFlag;
        public Text lblCityName;
        public Text lblCityLv;
        public Text lblCityOwner;
        public Text lblPosX;
        public Text lblPosY;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<GUIMonoBackpackItem> itemList = new List<GUIMonoBackpackItem>();
        public MiniMapDetailInfo detailInfo;

        public partial class MiniMapDetailInfo
        {
            public GameObject goDetail;
            public GameObject goGuild;
            public GameObject goState;
            public GameObject goMainTip;
            public GameObject goSubTip;
            public Image imgGuild;
            public Image imgSkill;
            public Text txtName;
            public Text txtLevel;
            public Text txtGulidCode;
            public Text txtSkill;
            public Text txtState;
            public Text txtMainTip;
            public Text txtSubTip;
        }
    }
}
