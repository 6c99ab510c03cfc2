using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// A 2D model's animation state machine: the state, facing and flip asked for are played on the next
	/// deal (state clip "&lt;state&gt;_&lt;direction&gt;", the flip mirrors the body).
	/// </summary>
	public class WCGActorFSM
	{
		private WCGActorModel _m_model;
		private bool _m_bStarted;
		private bool _m_bDirty;
		private Actor2DAnimState _m_state;
		private EWCGAnimDirection _m_direction = EWCGAnimDirection.RIGHT;
		private bool _m_flip;

		public WCGActorFSM(WCGActorModel _model)
		{
			_m_model = _model;
		}

		public EWCGAnimDirection direction
		{
			get { return _m_direction; }
		}

		public bool flip
		{
			get { return _m_flip; }
		}

		public void StartFSM()
		{
			_m_bStarted = true;
			_m_bDirty = true;
		}

		public void Set2DAnimState(Actor2DAnimState _state)
		{
			_m_bDirty |= _m_state != _state;
			_m_state = _state;
		}

		public void setFlip(bool _flip)
		{
			_m_bDirty |= _m_flip != _flip;
			_m_flip = _flip;
		}

		public void setDirection(EWCGAnimDirection _direction)
		{
			_m_bDirty |= _m_direction != _direction;
			_m_direction = _direction;
		}

		/// <summary>
		/// The current clip is played again on the next deal even if nothing changed.
		/// </summary>
		public void setForceDealAni()
		{
			_m_bDirty = true;
		}

		public void deal()
		{
			if (!_m_bStarted || !_m_bDirty)
			{
				return;
			}
			_m_bDirty = false;
			if (null != _m_model.animator)
			{
				_m_model.animator.Play(_m_state + "_" + _m_direction, 0);
			}
			Transform body = null != _m_model.body ? _m_model.body : _m_model.transform;
			Vector3 scale = body.localScale;
			scale.x = Mathf.Abs(scale.x) * (_m_flip ? -1f : 1f);
			body.localScale = scale;
		}
	}
}
