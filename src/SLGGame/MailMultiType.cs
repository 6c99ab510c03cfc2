namespace SLGGame
{
	using UnityEngine;
	
    /// <summary>
    /// 多规格类型
    /// </summary>
    public enum MailMultiType
	{
		/// <summary>
		/// Explicit values fix each member's number.
		/// </summary>
		None = 0,

        // 侦察报告
        SpiedOnReport           = 1,
    };
    
}
