using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The behaviour on a 3D unit model: its animator, body renderer, shadow, a tank's turret and, for a
	/// building, the damage stages (chgLayerList 1..3).
	/// </summary>
	public class WCGActorRace : MonoBehaviour
	{
		public Animator animator;
		public Renderer ActorMeshRenderer;
		public Animator TankTurnRound;
		public GameObject GoShadow;
		public List<GameObject> chgLayerList = new List<GameObject>();

		public void setRotation(Quaternion _rotation)
		{
			transform.rotation = _rotation;
		}

		/// <summary>
		/// The model stays in the scene but no camera draws it (a battleground not yet fought on).
		/// </summary>
		public void hideModel()
		{
			setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
		}

		public void setLayer(int _layer)
		{
			foreach (Transform t in GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.layer = _layer;
			}
		}

		/// <summary>
		/// 1 turns the turret round (moving), 0 stops it.
		/// </summary>
		public void SetTankTurnRound(int _state)
		{
			TankTurnRound.SetInteger("turnround", _state);
		}
	}
}
