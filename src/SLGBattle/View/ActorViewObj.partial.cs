/*
 * Fields for ActorViewObj's view side: actor and model objects, with 3D and 2D model components.
 */
using UnityEngine;

namespace SLGBattle.View
{
	public partial class ActorViewObj
	{
		private GameObject _m_actorGo;
		private GameObject _m_modelGo;
		private SLGGame.WCGActorRace _mActorModel3D;
		private SLGGame.WCGActorModel _mActorModel2D;
	}
}
