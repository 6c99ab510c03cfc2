using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildMember : _AALBasicUIWndMono
	{
		public GUIMonoGuildInternalMemberGrid monoMemberGrid;
		public Toggle togSort;
		public GameObject goSortRank;
		public GameObject goSortJob;
	}
}
