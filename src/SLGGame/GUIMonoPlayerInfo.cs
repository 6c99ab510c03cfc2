/*
 * Player info strip with no logic: buttons for VIP, energy, AP, hunt token and diamonds, texts for
 * currencies, level, UID, VIP, power, energy and AP, an experience slider, and an energy tip
 * object with five tip texts.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoPlayerInfo : _AALBasicUIWndMono
	{
		public Button btnVip;
		public Button btnEnergy;
		public Button btnAP;
		public Button btnHuntToken;
		public Button addDiamondBtn;
		public Text txtDiamond;
		public Text txtGold;
		public Text txtPlayerLevel;
		public Text txtPlayerUID;
		public Text txtVip;
		public Text txtPower;
		public Text txtEnergy;
		public Text txtAP;
		public Text txtHuntToken;
		public Slider sldPlayerExp;
		public GameObject goEnergyTip;
		public Text txtTipName;
		public Text txtTipDes;
		public Text txtFull;
		public Text txtNext;
		public Text txtAll;
	}
}
