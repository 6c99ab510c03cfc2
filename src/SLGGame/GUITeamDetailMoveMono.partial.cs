/*
 * A movable team detail entry: an effect object and private rect, old position, hero id, select
 * and response state.
 */
using UnityEngine;

namespace SLGGame
{
	public partial class GUITeamDetailMoveMono
	{
		public GameObject goEffect;
		private RectTransform rect;
		private Vector3 _oldPos;
		private int heroID;
		private int select;
		private bool isResponse;
	}
}
