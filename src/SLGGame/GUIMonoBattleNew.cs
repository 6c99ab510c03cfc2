/*
 * Battle window references, Win_Battle under ui/ui_game. It holds the time and battleground texts,
 * attacker and defender names, their HP sliders and halos, and a city wall slider. It also holds
 * the hero items, two skill buttons with icons and cooldown texts, and the auto, speed, pause and
 * skip controls.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoBattleNew : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_Battle"; } }

		public Text txtTime;
		public Text txtBattleground;
		public Text txtAttackName;
		public Text txtDefenceName;
		public Slider sldAttackHp;
		public Slider sldDefenceHp;
		public GameObject goCityWall;
		public Slider sldCityWall;
		public List<GUIMonoBattleHeroItem> heroItemList;
		public GUIMonoBattlePlayerHalo attackHalo;
		public GUIMonoBattlePlayerHalo defenceHalo;
		public GameObject goAttackItem;
		public GameObject goDefenceItem;
		public GameObject goBattleBtn;
		public Button btnSkill1;
		public Image imgSkill1;
		public Text txtSkill1Cd;
		public Button btnSkill2;
		public Image imgSkill2;
		public Text txtSkill2Cd;
		public Button btnAuto;
		public GameObject goAutoOn;
		public Button btnSpeed;
		public Text txtSpeed;
		public Button btnPause;
		public Button btnSkip;
		public GameObject goStar;
	}
}
