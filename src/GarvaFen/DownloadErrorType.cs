/*
 * Download failure causes, the type IDownloadMgr.DownloadErrorProcess receives; none (0) means no
 * error.
 */
namespace GarvaFen
{
    public enum DownloadErrorType
    {
        none                    = 0,
        /// <summary>
        /// Implicit values follow from here: unknow is 1, disconnect 2, through
        /// init_version_error_inside_asset at 9.
        /// </summary>
        unknow                  ,

        // 资讯不可达
        disconnect              , 
        // 连接性转变
        reachability_change     ,
        // 解压错误
        decompress_error        ,   

        // 下载的文件校验不通过（丢包、瞬间断网）
        download_file_invalid   ,   

        // http返回的错误
        http_error              ,   
        
        // 初始化path信息失败
        pathInfo_init_error     ,   

        // 自动解压失败
        autoExpand_error        ,   

        // 内置资源，初始化失败
        init_version_error_inside_asset     ,   
    }

}
