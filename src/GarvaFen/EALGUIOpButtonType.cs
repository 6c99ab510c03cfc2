namespace GarvaFen
{
	/// <summary>
	/// NONE is zero, so a default-initialized field of this type means no button.
	/// </summary>
	public enum EALGUIOpButtonType
	{
		// 何もなし
		NONE	= 0,
		// 各操作ボタン
		OP_BTN,
		// サブ機能ボタン
		ASSIST_BTN,
	};
	
	
}
