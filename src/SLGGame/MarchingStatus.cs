/*
 * March states from None (0) through WolrdCityAttack (12), one value per listed state.
 */
namespace SLGGame
{
	using UnityEngine;
	
	public enum MarchingStatus
	{
		None = 0,
		Marching,
		Collection,
		Visiting,
		BackCity,
		DefendCity,
        DefendFriend,
        Garrison,
        ArrivedHome,
        Fighting,
        FightWin,
		FightLose,
		WolrdCityAttack,
	};
    
}
