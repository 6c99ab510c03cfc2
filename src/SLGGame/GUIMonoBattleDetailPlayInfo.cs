/*
 * One player's panel in a battle detail report. It holds the hero items, ordnance, two skill icons
 * with their levels, halo images, name, guild and VIP, hero data texts, power, dead and injured
 * army, and a total slider.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBattleDetailPlayInfo : _AALBasicUIWndMono
	{
		public List<GUIMonoRecordHeroItem> recordHeroItemList;
		public Image imgOrdnance;
		public Image imgSkill1;
		public Image imgSkill2;
		public Image imgVip;
		public List<Image> imgHaloList;
		public Text txtPlayName;
		public Text txtGuild;
		public GameObject goVip;
		public Text txtVip;
		public Text txtDefTip;
		public List<Text> txtHeroData;
		public Text txtOrdnanceLevel;
		public Text txtSkillLevel1;
		public Text txtSkillLevel2;
		public Text txtPower;
		public Text txtDieArmy;
		public Text txtInjuredArmy;
		public Slider sldTotal;
		public Text txtTotalArmy;
	}
}
