/*
 * One allocation row: hero icon, soldier icon and frame with a button, left and right buttons, a
 * quantity slider, and held, type and maximum quantity labels.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoTeamAllocateItem
	{
		public GUIMonoHeroIconItem heroIconItem;
		public Image imgSoldierIcon;
		public Image imgSoldierFrame;
		public Button btnSoldier;
		public Button btnLeft;
		public Button btnRifht;
		public Slider sldQuantity;
		public Text txtHasSoldierQuantity;
		public Text txtSoldierType;
		public Text txtMaxSoldierQuantity;
	}
}
