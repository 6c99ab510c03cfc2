/*
 * Platform kinds: NONE is 0, then SELF 1 through GOOGLE_SEA 5.
 */
namespace GarvaFen
{
	public enum EWCGPlatType
	{
		NONE = 0,

		SELF,
		INTERNAL,

		EXTERNAL_DEMO,

		GOOGLE,

		GOOGLE_SEA,
	};
}
