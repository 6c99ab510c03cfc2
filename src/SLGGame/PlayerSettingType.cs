namespace SLGGame
{
	/// <summary>
	/// VisitShow follows AutoBattle at 9, so it is 10.
	/// </summary>
	public enum PlayerSettingType
    {
		None = 0,

		// 战斗加速
		CombatAcceleration = 1,

		// 行军动画
		MarchingAnimation = 2,

		// 目标优先
		PrioritySelection = 3,

		// 游戏画面
		GameScreen = 4,
	
		// 游戏音乐
		GameMusic = 5,

		// 游戏音效
		GameSound = 6,

		// 音乐音量
		GameMusicVolume = 7,

		// 音效音量
		GameSoundVolume = 8,

		//自动战斗开关
		AutoBattle = 9,

		//访问自动转回主城开关
		VisitShow,
	}
}
