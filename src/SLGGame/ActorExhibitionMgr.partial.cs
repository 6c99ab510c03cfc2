using UnityEngine;

namespace SLGGame
{
	public partial class ActorExhibitionMgr
	{
		// The shown hero model, the tutorial's hero model, its race component and the object they hang under.
		private GameObject _heroclone;
		private GameObject _tutorialHero;
		private WCGActorRace _actorRace;
		private GameObject _cameraTransform;
	}
}
