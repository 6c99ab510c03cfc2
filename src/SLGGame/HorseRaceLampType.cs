/*
 * Broadcast kinds with explicit values 0 to 7, covering announcements, card draws, city attacks,
 * hero star-ups, three king announcement variants and world city battles.
 */
namespace SLGGame
{
	using UnityEngine;

	public enum HorseRaceLampType
	{
        // 公告
		Announcement    = 0,
        // 抽卡
		DrawCard        = 1,
        // 攻打城池
        AttactCity      = 2,
        // 英雄升星
        ActorStarUp     = 3,
        // 王城宣告1
        KingAnnouncement_1        = 4,
        // 王城宣告2
        KingAnnouncement_2        = 5,
        // 王城宣告3
        KingAnnouncement_3        = 6,
        // 世界城战斗
        WorldCityAttack           = 7,
	};
}
