/*
 * Contract for one download worker: started with a retry count, told of reachability changes and
 * decompress failures, polled through CheckState, reporting bytes, size and Error.
 */
namespace GarvaFen
{
	public interface IDownloadDealer
	{
        // 网络连通性改变
		void InternetReachChange();
        void StartDownload(int _retryCount);

        void DecompressError();

        long DownloadedBytes
        {
            get;
        }
        long FileSize
        {
            get;
        }

        void DelegateDone();
        
        // 定期检测机制
        void CheckState();
        string Error
        {
            get;
        }
	}
}
