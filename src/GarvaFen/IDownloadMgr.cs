/*
 * Manager contract receiving finished download workers and failures reported by URL and
 * DownloadErrorType.
 */
namespace GarvaFen
{
	public interface IDownloadMgr
	{
		void DealerDone(IDownloadDealer _dealer);

        void DownloadErrorProcess(string _url, DownloadErrorType _errType);
	}
}
