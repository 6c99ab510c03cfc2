/*
 * One arena record row: name, result, rank change and time texts, plus separate attack and defend
 * marker objects.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoArenaRecordGridItem : _TALUGUIMonoGridItem
	{
		public Text txtName;
		public Text txtResult;
		public Text txtRankChange;
		public Text txtTime;
		public GameObject goAttack;
		public GameObject goDefend;
	}
}
