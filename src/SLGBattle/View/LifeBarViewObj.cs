using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGBattle.View
{
	/// <summary>
	/// A hero's life bar: a bar taken from the blood window's pool, and the tables its height is read from.
	/// </summary>
	public class LifeBarViewObj
	{
		private WCGGGUIWndBloodBar _m_BloodBar;
		private Actor _m_ActorRef;
		private ActorLvl _m_ActorLvlRef;

		public WCGGGUIWndBloodBar BloodBar
		{
			get { return _m_BloodBar; }
		}

		public Actor ActorRef
		{
			get { return _m_ActorRef; }
		}

		public ActorLvl ActorLvlRef
		{
			get { return _m_ActorLvlRef; }
		}

		public RectTransform ActorLifeBarGo
		{
			get { return (RectTransform)_m_BloodBar.wnd.transform; }
		}

		public void CreateLifeBar(Actor _actor, ActorLvl _actorLvl, EWCGRelationType _type, float _hp, float _sp)
		{
			_m_ActorRef = _actor;
			_m_ActorLvlRef = _actorLvl;
			_m_BloodBar = SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.popBloodBar();
			_m_BloodBar.InitBar(_type, _hp, _sp);
		}

		public void DestroyLifeBar()
		{
			if (null != _m_BloodBar)
			{
				SLGBasicUIWnd<WCGGGUIWndBlood, WCGGGUIMonoBlood>.instance.pushBackBloodBar(_m_BloodBar);
				_m_BloodBar = null;
			}
		}
	}
}
