/*
 * Hero detail window references: static asset names, a rune view, a hero preview, a close object
 * held as a GameObject, and nine stat texts from level through magic defence.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoHeroInfoNEW : _AALBasicUIWndMono
	{
		public static string assetPath { get { return "ui/ui_game"; } }
		public static string objName { get { return "Win_HeroInfoNEW"; } }
		public GUIMonoHeroRune monoHeroRune;
		public GUIMonoSubHeroPreview monoHeroPreview;
		public GameObject btnClose;
		public Text txtLevel;
		public Text txtStrength;
		public Text txtIntellect;
		public Text txtPhysique;
		public Text txtTroops;
		public Text txtPhyAtk;
		public Text txtMagAtk;
		public Text txtPhyDef;
		public Text txtMagDef;
	}
}
