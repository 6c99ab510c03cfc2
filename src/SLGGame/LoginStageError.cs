namespace SLGGame
{
	using UnityEngine;

	/// <summary>
	/// none is zero; the rest count up with no initializers, so a new member must go at the end to
	/// keep the existing numbers.
	/// </summary>
	public enum LoginStageError
	{
		// 无错误
		none = 0,

		// 原因不明
		unknow,

		// 资讯不可达
		network_disconnect,

		// 平台初始化错误
		plat_res_init_error,

		// 从平台获得config错误
		download_php_config_error,

		// 解析从平台获得的config数据失败
		analysis_php_config_error,

		// 下载中断
		download_disconnect,

		// 连接性转变
		download_internet_reachability_change,

		// 下载的文件校验不通过（丢包、瞬间断网）
		donwload_file_invalid,

		// http返回错误
		http_error,

		// assets文件错误
		assets_file_error,

		// assets文件解压错误
		asset_file_decompress_error,

		// 内置资源，初始化失败
		init_version_error_inside_asset ,

		// 网络错误
		network_error,

		// 没能成功从服务器上获得AB资源的设备描述
		ret_deviceInfo_error,
	}
}
