/*
 * Price exchange contexts with explicit values 1 to 8 for building creation and upgrade,
 * recruiting, curing, research, astrology, skills and apparatus; None is 0.
 */
namespace SLGGame
{
	public enum PriceExchangeType
	{
		None                            	= 0,
		BuildingCreatePriceExchange     	= 1,	// 建筑创建
		BuildingUpgradePriceExchange    	= 2,	// 建筑升级
		ArmyCruitPriceExchange      	    = 3,	// 兵营招兵
		ArmyCurePriceExchange      		    = 4,	// 兵营治疗
		SciencePriceExchange       		    = 5,	// 议会厅作研究魔法
		AstrologyPriceExchange			    = 6,	// 议会厅占星
        SkillPriceExchange				    = 7,	// 议会厅研究技能
        ApparatusPriceExchange              = 8,	// 军械厂打造
    }
}
