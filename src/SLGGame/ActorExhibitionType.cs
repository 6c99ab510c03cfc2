/*
 * Actor exhibition contexts: None (0), then Model, ActorUI and Tutorial (1–3).
 */
namespace SLGGame
{

	public enum ActorExhibitionType
	{
		None = 0,
		Model,
		ActorUI,
		Tutorial,
	};
}
