/*
 * Name check results; Sussess is 0 and each failure reason has 1–7.
 */
namespace SLGGame
{
	public enum CheckNameResEnum
	{
		Sussess = 0,
		NameLengthShort = 1,
		NameLengthLong = 2,
		NameWrongFormat = 3,
		NameSensitive = 4,
		InsufficientDiamonds = 5,
		NameExist = 6,
		NameError = 7,
	}
}
