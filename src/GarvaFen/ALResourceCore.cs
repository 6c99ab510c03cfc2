using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SevenZip;

namespace GarvaFen
{
	/// <summary>
	/// Loads the bundles of one resource folder. A bundle comes from the patch folder (unpacked or
	/// downloaded, see ALLocalPatchInfo) when it holds it, else from streamingAssets/&lt;local folder&gt;.
	/// Once a remote version list is read, a bundle whose remote version differs from the patch folder's
	/// is downloaded first. Load results reach their delegates on the task manager's next pass.
	/// </summary>
	public class ALResourceCore
	{
		protected string _m_sLocalFolderPath;
		protected ALLocalPatchInfo _m_lpiPatchInfo;
		protected Dictionary<string, ALAssetBundleObj> _m_dAssetBundleDic;
		protected bool _m_bIsFullRes;

		protected string _m_sRemoteUrl;
		protected long _m_lRemoteVersionNum;
		protected Dictionary<string, ALAssetBundleVersionInfo> _m_dRemoteVersionDic;
		protected UnityDownloadFileMgr _m_dmDownloadMgr;

		/// <summary>
		/// Download and unpack failures of this core's bundles.
		/// </summary>
		public event DownloadErrorHandler OnDownloadError;

		public ALResourceCore(string _localFolerPath)
		{
			_m_sLocalFolderPath = _localFolerPath;
			_m_lpiPatchInfo = new ALLocalPatchInfo(this, _localFolerPath + "_patch");
			_m_dAssetBundleDic = new Dictionary<string, ALAssetBundleObj>();
			_m_dRemoteVersionDic = new Dictionary<string, ALAssetBundleVersionInfo>();
		}

		public ALLocalPatchInfo _patchInfo
		{
			get { return _m_lpiPatchInfo; }
		}

		/// <summary>
		/// The folder shipped with the app that the core reads when the patch folder lacks a bundle.
		/// </summary>
		public string localFullPath
		{
			get { return Path.Combine(Application.streamingAssetsPath, _m_sLocalFolderPath); }
		}

		public long remoteVersionNum
		{
			get { return _m_lRemoteVersionNum; }
		}

		/// <summary>
		/// Reads the patch folder's record, then reports. A record that cannot be read counts as an empty folder.
		/// </summary>
		public virtual void init(Action _doneDelegate, bool _isFullRes)
		{
			_m_bIsFullRes = _isFullRes;
			if (!_m_lpiPatchInfo.init())
			{
				Debug.LogError("Patch info init fail: " + _m_lpiPatchInfo.patchLocalFullPath);
				_onDownloadError(_m_lpiPatchInfo.patchLocalFullPath, DownloadErrorType.pathInfo_init_error);
			}
			if (null != _doneDelegate)
			{
				_doneDelegate();
			}
		}

		public void loadAsset(string _assetPath)
		{
			loadAsset(_assetPath, null, null);
		}

		public void loadAsset(string _assetPath, _assetDownloadedDelegate _delegate)
		{
			loadAsset(_assetPath, _delegate, null);
		}

		/// <summary>
		/// Loads the bundle at the path under this core's folder; the delegate, then the late delegate, get
		/// the shared bundle object (one reference each load).
		/// </summary>
		public void loadAsset(string _assetPath, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
		{
			if (string.IsNullOrEmpty(_assetPath))
			{
				_deliver(false, null, _delegate, _lateDelegate);
				return;
			}
			ALAssetBundleVersionInfo remoteInfo = _getRemoteInfoToDownload(_assetPath);
			if (null != remoteInfo)
			{
				_getDownloadMgr().addDownload(_getRemoteUrl(_assetPath), remoteInfo.fileSize,
					new SlgResourcePatchLoadDelegate(this, remoteInfo, _delegate, _lateDelegate));
				return;
			}
			if (_m_lpiPatchInfo.loadAsset(_assetPath, _delegate, _lateDelegate))
			{
				return;
			}
			_loadAssetFromFile(_assetPath, Path.Combine(localFullPath, _assetPath), _delegate, _lateDelegate);
		}

		internal void _loadAssetFromFile(string _assetPath, string _fullPath, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
		{
			// A local bundle loads at once (as the engine's LoadFromFile does): a shown window's mono is there on return.
			{
				ALAssetBundleObj obj;
				if (!_m_dAssetBundleDic.TryGetValue(_assetPath, out obj))
				{
					AssetBundle bundle = null;
					try
					{
						bundle = AssetBundle.LoadFromFile(_fullPath);
					}
					catch (Exception e)
					{
						Debug.LogError(e.Message);
					}
					if (null == bundle)
					{
						Debug.LogError("Load asset bundle fail: " + _fullPath);
						_deliver(false, null, _delegate, _lateDelegate);
						return;
					}
					obj = new ALAssetBundleObj(this, _assetPath, bundle);
					_m_dAssetBundleDic.Add(_assetPath, obj);
				}
				obj._retain();
				_deliver(true, obj, _delegate, _lateDelegate);
			}
		}

		private void _deliver(bool _isSuc, ALAssetBundleObj _obj, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
		{
			if (null != _delegate)
			{
				_delegate(_isSuc, _obj);
			}
			if (null != _lateDelegate)
			{
				_lateDelegate(_isSuc, _obj);
			}
		}

		internal void _removeAssetBundleObj(ALAssetBundleObj _obj)
		{
			ALAssetBundleObj cur;
			if (_m_dAssetBundleDic.TryGetValue(_obj.assetPath, out cur) && ReferenceEquals(cur, _obj))
			{
				_m_dAssetBundleDic.Remove(_obj.assetPath);
			}
		}

		/// <summary>
		/// Puts a downloaded file into the patch folder as the given bundle (may run on a worker thread).
		/// </summary>
		public void _addPatchFile(ALAssetBundleVersionInfo _versionInfo, string _filePath, ICodeProgress _progress)
		{
			_m_lpiPatchInfo.addPatchFileInfo(_versionInfo, _filePath, _progress);
		}

		#region remote
		/// <summary>
		/// Reads the version list at the remote address (a folder url holding version.txt and the bundles).
		/// </summary>
		public void initRemoteVersion(string _remoteUrl, Action<bool> _doneDelegate)
		{
			_m_sRemoteUrl = _remoteUrl;
			ALAssetBundleVersionDownloadDealer.InitVersionDownload(new _RemoteVersionFunc(this, _doneDelegate), _remoteUrl);
		}

		/// <summary>
		/// Downloads every bundle whose remote version the patch folder lacks; the process delegate hears the
		/// bytes downloaded and unpacked against the total each frame, and the done delegate the end.
		/// </summary>
		public void updateRemoteRes(Action<long, long> _processDelegate, Action _doneDelegate)
		{
			UnityDownloadFileMgr mgr = _getDownloadMgr();
			foreach (ALAssetBundleVersionInfo info in _m_dRemoteVersionDic.Values)
			{
				if (null != _getRemoteInfoToDownload(info.assetPath))
				{
					mgr.addDownload(_getRemoteUrl(info.assetPath), info.fileSize, new SlgResourcePatchUpdateDelegate(this, mgr, info));
				}
			}
			mgr.regDoneDelegate(_processDelegate, _doneDelegate);
		}

		public bool IsDownloading()
		{
			return null != _m_dmDownloadMgr && _m_dmDownloadMgr.isDownloading;
		}

		/// <summary>
		/// Starts the failed downloads again.
		/// </summary>
		public void RetryDownload(NetworkReachability _reachability)
		{
			if (null != _m_dmDownloadMgr)
			{
				_m_dmDownloadMgr.retry();
			}
		}

		protected UnityDownloadFileMgr _getDownloadMgr()
		{
			if (null == _m_dmDownloadMgr)
			{
				_m_dmDownloadMgr = new UnityDownloadFileMgr(Path.Combine(Application.persistentDataPath, "_download", _m_sLocalFolderPath));
				_m_dmDownloadMgr.OnDownloadError += _onDownloadError;
			}
			return _m_dmDownloadMgr;
		}

		protected void _onDownloadError(string _url, DownloadErrorType _errorType)
		{
			if (null != OnDownloadError)
			{
				OnDownloadError(_url, _errorType);
			}
		}

		private string _getRemoteUrl(string _assetPath)
		{
			return _m_sRemoteUrl.TrimEnd('/') + "/" + _assetPath;
		}

		/// <summary>
		/// The remote entry of a bundle the patch folder does not hold in that version, else null.
		/// </summary>
		private ALAssetBundleVersionInfo _getRemoteInfoToDownload(string _assetPath)
		{
			ALAssetBundleVersionInfo remote;
			if (!_m_dRemoteVersionDic.TryGetValue(_assetPath, out remote))
			{
				return null;
			}
			ALAssetBundleVersionInfo local = _m_lpiPatchInfo.getAssetPatchVersionInfo(_assetPath);
			if (null != local && local.versionNum == remote.versionNum && local.hashTag == remote.hashTag && local.fileSize == remote.fileSize)
			{
				return null;
			}
			return remote;
		}

		private class _RemoteVersionFunc : _IALAssetBundleVersionInitFunc
		{
			private ALResourceCore _m_rcCore;
			private Action<bool> _m_dDone;

			public _RemoteVersionFunc(ALResourceCore _core, Action<bool> _done)
			{
				_m_rcCore = _core;
				_m_dDone = _done;
			}

			public void initVersionSetList(long _versionNum, List<ALAssetBundleVersionInfo> _versionInfoList)
			{
				_m_rcCore._m_lRemoteVersionNum = _versionNum;
				_m_rcCore._m_dRemoteVersionDic.Clear();
				for (int i = 0; i < _versionInfoList.Count; i++)
				{
					_m_rcCore._m_dRemoteVersionDic[_versionInfoList[i].assetPath] = _versionInfoList[i];
				}
				if (null != _m_dDone)
				{
					_m_dDone(true);
				}
			}

			public void initVersionFail()
			{
				_m_rcCore._onDownloadError(_m_rcCore._m_sRemoteUrl, DownloadErrorType.http_error);
				if (null != _m_dDone)
				{
					_m_dDone(false);
				}
			}
		}
		#endregion
	}
}
