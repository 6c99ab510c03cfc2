/*
 * Holds the Win_BattleResult prefab references from ui/ui_game for the result window code to use:
 * quit, replay and shortcut buttons, star and win or lose objects, the crown animator and the
 * reward and hero upgrade grids.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class DMGGUIMonoBattleResult : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_BattleResult"; } }

		public Button battleQuitBtn;
		public Button btnIntroduce;
		public Button btnHero;
		public Button btnOrdnance;
		public Button btnCollege;
		public Button btnAstrology;
		public Button btnBarracks;
		public Button btnReplay;
		public GUIMonoLevelRewardGrid gUIMonoItemReceiveGrid;
		public GUIMonoHeroUpgradeGrid monoHeroUpgradeGrid;
		public GameObject goStarIntroduce;
		public List<GameObject> goStartList;
		public GameObject imagewin;
		public GameObject imagefaild;
		public GameObject goLoseApproach;
		public Animator AnimatorCrown;
		public GameObject goScrollItem;
	}
}
