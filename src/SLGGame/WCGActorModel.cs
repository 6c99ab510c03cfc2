using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The behaviour on a 2D unit model: its sprite animator driven by a state machine, its side and its
	/// static shadows.
	/// </summary>
	public class WCGActorModel : MonoBehaviour
	{
		public Animator animator;
		public Transform body;
		public List<Transform> staticShadowList = new List<Transform>();

		private WCGActorFSM _m_fsm;
		private bool _m_bIsAttacker;

		public WCGActorFSM FSM
		{
			get { return _m_fsm; }
		}

		public void init()
		{
			_m_fsm = new WCGActorFSM(this);
		}

		public void setRelation(bool _isAttacker)
		{
			_m_bIsAttacker = _isAttacker;
		}

		public void hideModel()
		{
			setLayer(WCGResCommon.WCG_C_LAYER_IGNORE, WCGResCommon.WCG_C_LAYER_IGNORE, WCGResCommon.WCG_C_LAYER_IGNORE);
		}

		/// <summary>
		/// Puts the body, the shadows and everything else on the model on their layers.
		/// </summary>
		public void setLayer(int _modelLayer, int _shadowLayer, int _otherLayer)
		{
			foreach (Transform t in GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.layer = _otherLayer;
			}
			if (null != body)
			{
				body.gameObject.layer = _modelLayer;
			}
			for (int i = 0; i < staticShadowList.Count; i++)
			{
				staticShadowList[i].gameObject.layer = _shadowLayer;
			}
		}
	}
}
