using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public partial class GUIMonoWorldMapGrid
	{
		public GameObject goNormal;
		public GameObject goGuild;
		public GameObject goEnemy;
		public Image imgFlag;
		public GameObject goFlag;
		public Text txtNum;
		public GameObject goGrid;
		public Animation aniNormal;
		public Animation aniGuild;
		public Animation aniEnemy;
	}
}
