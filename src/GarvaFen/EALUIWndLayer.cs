namespace GarvaFen
{
	/// <summary>
	/// ソフトウェアの描画順序
	/// </summary>
	public enum EALUIWndLayer
	{
		// 何もなし
		NONE = 0,

		// GameWorldUI( no Noop)
		GAME_WORLD_UI_NOOP,
		// GameWorldUI
		GAME_WORLD_UI,

		// 背景
		BACKGROUND,
		// 通常
		NORMAL,

		// 追加の半透明
		ADDITION_NOOP,
		// 追加
		ADDITION,

		// お知らせ半透明
		NOTICE_NOOP,
		// お知らせ（強制案内、NetErr, Tutorial）
		NOTICE,
		
		// Top半透明
		TOP_NOOP,
		// Top
		TOP,
	};
}
