namespace SLGBattle
{
	using System;
    using TrueSync;

	/// <summary>
	/// 录像数据（以实体为单位）   	
	/// </summary>
    [System.Serializable]
    public struct RecordData
    {
        //1 每输入一次加一
        public int FrameCount;
        /// <summary>
        /// Component type and data are both stored as strings.
        /// </summary>
        public string ComponentType;//组件类型
        /// <summary>
        /// Holds the component data as a string.
        /// </summary>
        public string ComponentInfo;//数据
    }
}
