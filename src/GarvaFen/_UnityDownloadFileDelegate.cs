namespace GarvaFen
{
	/// <summary>
	/// What to do with one file that UnityDownloadFileMgr downloaded: _onWWWLoaded gets the local copy (or the
	/// error), and the delegate then marks itself done or failed.
	/// </summary>
	public abstract class _UnityDownloadFileDelegate
	{
		private bool _m_bIsDone;
		private bool _m_bIsFail;
		internal UnityDownloadFileMgr _m_dmMgr;
		internal string _m_sUrl;

		public bool isDone
		{
			get { return _m_bIsDone; }
		}

		public bool isFail
		{
			get { return _m_bIsFail; }
		}

		protected internal abstract void _onWWWLoaded(string _localFilePath, string _error);

		public virtual void setDealDone()
		{
			_m_bIsDone = true;
			_m_bIsFail = false;
		}

		/// <summary>
		/// The download failed; the manager reports an http error and keeps the file for retry.
		/// </summary>
		public virtual void setDealFail()
		{
			_m_bIsFail = true;
			if (null != _m_dmMgr)
			{
				_m_dmMgr.DownloadErrorProcess(_m_sUrl, DownloadErrorType.http_error);
			}
		}

		/// <summary>
		/// The file came but could not be unpacked.
		/// </summary>
		public virtual void DecompressError()
		{
			_m_bIsFail = true;
			if (null != _m_dmMgr)
			{
				_m_dmMgr.DownloadErrorProcess(_m_sUrl, DownloadErrorType.decompress_error);
			}
		}

		internal void _resetFail()
		{
			_m_bIsFail = false;
		}
	}
}
