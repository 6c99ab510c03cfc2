/*
 * Guild member page: a sort toggle, objects for job and rank sorting, and the member grid.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIMonoSubGuildMember : _AALBasicUIWndMono
	{
		public Toggle togSort;
		public GameObject goSortJob;
		public GameObject goSortRank;
		public GUIMonoGuildInternalMemberGrid monoMemberGrid;
	}
}
