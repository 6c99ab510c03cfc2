/*
 * Guild city upgrade window, Win_GuildCityUpgrade under ui/ui_game. It holds the current and next
 * level, army count, army power and skill value texts, the prosperity owned and its cost, upgrade
 * and close buttons, a max level object and a list of objects to hide.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoGuildCityUpgrade : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_GuildCityUpgrade"; } }

		public Button btnClose;
		public Button btnUpgrade;
		public List<GameObject> goHideList;
		public GameObject goMaxLevel;
		public Text txtCityLevel;
		public Text txtCityArmyNum;
		public Text txtCityArmyPower;
		public Text txtGuildProsperity;
		public Text txtCostProsperity;
		public Text txtCitySkillDesc;
		public Text txtCitySkillValue;
		public Text txtCityNextLevel;
		public Text txtCityArmyNextNum;
		public Text txtCityArmyNextPower;
		public Text txtCityNextSkillValue;
	}
}
