namespace SLGGame
{
	public enum SLGGUIStageType
	{
		/// <summary>
		/// The file is named for GUISceneType, but the type declared here is SLGGUIStageType.
		/// </summary>
		None = 0,

		// 主界面
		Main,

		// 战斗
		Battle,
	};
}
