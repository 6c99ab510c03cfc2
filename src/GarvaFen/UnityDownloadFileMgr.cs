/*
 * Manages downloads with one _Dealer per queued file. Each dealer writes straight to a uniquely
 * named file in the temporary folder through DownloadHandlerFile. Adding work schedules the
 * manager as a next-frame task. Each deal pass polls running requests, starts new ones up to four
 * at a time, reports progress, and reschedules while any file is pending. A failed file stops the
 * loop from finishing: deal neither reschedules nor calls the done delegate until retry resets
 * that file. Progress counts downloaded plus unpacked bytes against twice the total size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace GarvaFen
{
	/// <summary>
	/// Downloads files into a temporary folder, a few at a time, and hands each to its delegate. It runs as a
	/// task every frame while it has work; a failure stops that file until retry.
	/// </summary>
	public class UnityDownloadFileMgr : IDownloadMgr, _IALBaseMonoTask
	{
		/// <summary>
		/// The cap on requests running at the same time.
		/// </summary>
		private const int _g_iMaxDoingCount = 4;

		private class _Dealer : IDownloadDealer
		{
			public UnityDownloadFileMgr mgr;
			public string url;
			public string localPath;
			public long fileSize;
			public _UnityDownloadFileDelegate fileDelegate;
			public UnityWebRequest request;
			public bool started;
			public bool loaded;
			private string _m_sError;

			public void InternetReachChange()
			{
			}

			public void StartDownload(int _retryCount)
			{
				// started stays true even when the start throws, so deal does not restart the file
				// until retry clears it.
				started = true;
				loaded = false;
				_m_sError = null;
				fileDelegate._resetFail();
				try
				{
					// The folder is created and any leftover file at the path is deleted before
					// writing.
					Directory.CreateDirectory(Path.GetDirectoryName(localPath));
					if (File.Exists(localPath))
					{
						File.Delete(localPath);
					}
					request = UnityWebRequest.Get(url);
					request.downloadHandler = new DownloadHandlerFile(localPath);
					request.SendWebRequest();
				}
				catch (Exception e)
				{
					// Setup errors go through the same _finish path as request errors, with
					// request still null.
					_m_sError = e.Message;
					_finish();
				}
			}

			public void DecompressError()
			{
				fileDelegate.DecompressError();
			}

			public long DownloadedBytes
			{
				// Progress for each file is all or nothing: 0 until it succeeds, then the declared
				// fileSize rather than the bytes actually received.
				get { return loaded ? fileSize : 0; }
			}

			public long FileSize
			{
				get { return fileSize; }
			}

			public void DelegateDone()
			{
				mgr.DealerDone(this);
			}

			public void CheckState()
			{
				// Completion is polled here, from deal on the main thread, instead of waiting on
				// the operation.
				if (null != request && request.isDone)
				{
					_m_sError = request.error;
					_finish();
				}
			}

			public string Error
			{
				get { return _m_sError; }
			}

			private void _finish()
			{
				if (null != request)
				{
					request.Dispose();
					request = null;
				}
				// Success means empty error text. On failure the delegate gets a null path along
				// with the error.
				loaded = string.IsNullOrEmpty(_m_sError);
				DelegateDone();
				fileDelegate._onWWWLoaded(loaded ? localPath : null, _m_sError);
			}
		}

		private string _m_sTempFolder;
		private List<_Dealer> _m_lDealerList = new List<_Dealer>();
		private long _m_lUnzipSize;
		private bool _m_bTaskAdded;
		private Action<long, long> _m_dProcessDelegate;
		private Action _m_dDoneDelegate;

		public event DownloadErrorHandler OnDownloadError;

		public UnityDownloadFileMgr(string _tempFolder)
		{
			_m_sTempFolder = _tempFolder;
		}

		/// <summary>
		/// Queues one file; the delegate gets the local copy under the temporary folder.
		/// </summary>
		public void addDownload(string _url, long _fileSize, _UnityDownloadFileDelegate _delegate)
		{
			_Dealer dealer = new _Dealer();
			dealer.mgr = this;
			dealer.url = _url;
			dealer.fileSize = _fileSize;
			// The "N" Guid format is 32 hex digits without dashes, so each queued file gets its
			// own path even when two share a url.
			dealer.localPath = Path.Combine(_m_sTempFolder, Guid.NewGuid().ToString("N"));
			dealer.fileDelegate = _delegate;
			// These fields are written into the delegate so it knows its manager and its url.
			_delegate._m_dmMgr = this;
			_delegate._m_sUrl = _url;
			_m_lDealerList.Add(dealer);
			_addTask();
		}

		/// <summary>
		/// The process delegate hears (bytes downloaded + unpacked, twice the total) each frame, and the done
		/// delegate runs once every queued file is done.
		/// </summary>
		public void regDoneDelegate(Action<long, long> _processDelegate, Action _doneDelegate)
		{
			_m_dProcessDelegate = _processDelegate;
			_m_dDoneDelegate = _doneDelegate;
			// Scheduling here means even an empty queue reaches the done path on the next frame.
			_addTask();
		}

		public bool isDownloading
		{
			get
			{
				// A file counts as downloading until its delegate reports done; a failed file
				// whose delegate is not done still counts.
				for (int i = 0; i < _m_lDealerList.Count; i++)
				{
					if (!_m_lDealerList[i].fileDelegate.isDone)
					{
						return true;
					}
				}
				return false;
			}
		}

		public long totalSize
		{
			get
			{
				long size = 0;
				for (int i = 0; i < _m_lDealerList.Count; i++)
				{
					size += _m_lDealerList[i].fileSize;
				}
				return size;
			}
		}

		public long downloadedSize
		{
			get
			{
				long size = 0;
				for (int i = 0; i < _m_lDealerList.Count; i++)
				{
					size += _m_lDealerList[i].DownloadedBytes;
				}
				return size;
			}
		}

		/// <summary>
		/// Adds bytes unpacked.
		/// </summary>
		public void chgUnzipSize(long _size)
		{
			_m_lUnzipSize += _size;
		}

		/// <summary>
		/// Starts the failed files again.
		/// </summary>
		public void retry()
		{
			for (int i = 0; i < _m_lDealerList.Count; i++)
			{
				_Dealer dealer = _m_lDealerList[i];
				// This is the same failure test as in deal: the delegate failed, or the file
				// started but has no request and did not load. Clearing started lets deal start it
				// again.
				if (dealer.fileDelegate.isFail || (dealer.started && null == dealer.request && !dealer.loaded))
				{
					dealer.started = false;
					dealer.fileDelegate._resetFail();
				}
			}
			_addTask();
		}

		public void DealerDone(IDownloadDealer _dealer)
		{
		}

		public void DownloadErrorProcess(string _url, DownloadErrorType _errType)
		{
			if (null != OnDownloadError)
			{
				OnDownloadError(_url, _errType);
			}
		}

		private void _addTask()
		{
			// The flag keeps at most one task scheduled; deal clears it first so it can schedule
			// itself again.
			if (_m_bTaskAdded)
			{
				return;
			}
			_m_bTaskAdded = true;
			ALMonoTaskMgr.instance.addNextFrameTask(this);
		}

		public void deal()
		{
			_m_bTaskAdded = false;
			int doing = 0;
			for (int i = 0; i < _m_lDealerList.Count; i++)
			{
				_Dealer dealer = _m_lDealerList[i];
				// The first pass checks running requests; CheckState can finish a file and set its
				// request to null, so the count is taken afterwards.
				if (null != dealer.request)
				{
					dealer.CheckState();
				}
				if (null != dealer.request)
				{
					++doing;
				}
			}
			// The second pass starts files that are neither started nor done until four are
			// running; with 2 running, up to 2 more start.
			for (int i = 0; i < _m_lDealerList.Count && doing < _g_iMaxDoingCount; i++)
			{
				_Dealer dealer = _m_lDealerList[i];
				if (!dealer.started && !dealer.fileDelegate.isDone)
				{
					dealer.StartDownload(0);
					// A start that threw leaves request null and is not counted.
					if (null != dealer.request)
					{
						++doing;
					}
				}
			}
			if (null != _m_dProcessDelegate)
			{
				// For a total of 100 bytes, 100 downloaded and 40 unpacked, this reports 140 of
				// 200.
				_m_dProcessDelegate(downloadedSize + _m_lUnzipSize, totalSize * 2);
			}
			bool pending = false;
			bool failed = false;
			for (int i = 0; i < _m_lDealerList.Count; i++)
			{
				_Dealer dealer = _m_lDealerList[i];
				if (dealer.fileDelegate.isFail || (dealer.started && null == dealer.request && !dealer.loaded))
				{
					failed = true;
				}
				else if (!dealer.fileDelegate.isDone)
				{
					pending = true;
				}
			}
			// Pending is checked first, so failed files do not stop rescheduling while other files
			// are still in progress.
			if (pending)
			{
				_addTask();
				return;
			}
			if (failed)
			{
				return;
			}
			// Both delegates are cleared before done runs, so each registration's done runs once,
			// and delegates registered inside done are kept.
			Action done = _m_dDoneDelegate;
			_m_dDoneDelegate = null;
			_m_dProcessDelegate = null;
			if (null != done)
			{
				done();
			}
		}
	}
}
