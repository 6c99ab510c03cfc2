namespace GarvaFen
{
	/// <summary>
	/// Reports a failed download or unpack: the file's url or path and the kind of error.
	/// </summary>
	public delegate void DownloadErrorHandler(string _url, DownloadErrorType _errorType);
}
