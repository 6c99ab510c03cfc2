/*
 * Finds version.txt under a folder path, reads it from disk or downloads it with UnityWebRequest,
 * and passes the text to parseVersionList. On success the callback object gets initVersionSetList
 * with the version number and the entries. On a read, download or parse failure it gets
 * initVersionFail instead. A remote request is kept in a field until its completion handler
 * disposes of it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace GarvaFen
{
	/// <summary>
	/// Reads a folder's version list ("version.txt": the list's version number on its first line, then one
	/// ALAssetBundleVersionInfo line per bundle) from a local folder or an http address, and hands the result on.
	/// </summary>
	public class ALAssetBundleVersionDownloadDealer
	{
		public const string versionFileName = "version.txt";

		private _IALAssetBundleVersionInitFunc _m_func;
		private UnityWebRequest _m_request;

		protected ALAssetBundleVersionDownloadDealer(_IALAssetBundleVersionInitFunc _func)
		{
			_m_func = _func;
		}

		/// <summary>
		/// A local list is read at once; a remote one reports when its download ends.
		/// </summary>
		public static void InitVersionDownload(_IALAssetBundleVersionInitFunc _func, string _folderPath)
		{
			if (null == _func)
			{
				return;
			}
			ALAssetBundleVersionDownloadDealer dealer = new ALAssetBundleVersionDownloadDealer(_func);
			// Trailing slashes are trimmed first, so "res/" and "res" both give "res/version.txt".
			string path = _folderPath.TrimEnd('/') + "/" + versionFileName;
			if (path.StartsWith("http://") || path.StartsWith("https://"))
			{
				dealer._download(path);
				return;
			}
			string text = null;
			try
			{
				if (File.Exists(path))
				{
					text = File.ReadAllText(path);
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e.Message);
			}
			dealer._dealText(text);
		}

		private void _download(string _url)
		{
			try
			{
				_m_request = UnityWebRequest.Get(_url);
				UnityWebRequestAsyncOperation op = _m_request.SendWebRequest();
				// An operation that is already done is handled here at once, without waiting for
				// the completed event.
				if (op.isDone)
				{
					_onDownloaded(op);
				}
				else
				{
					op.completed += _onDownloaded;
				}
			}
			catch (Exception e)
			{
				Debug.LogError(e.Message);
				_dealText(null);
			}
		}

		private void _onDownloaded(AsyncOperation _op)
		{
			string text = null;
			// A request error or a missing download handler leaves the text null, and _dealText
			// reports that as a failure.
			if (null != _m_request && string.IsNullOrEmpty(_m_request.error) && null != _m_request.downloadHandler)
			{
				text = _m_request.downloadHandler.text;
			}
			else if (null != _m_request)
			{
				Debug.LogError(_m_request.error);
			}
			if (null != _m_request)
			{
				_m_request.Dispose();
				_m_request = null;
			}
			_dealText(text);
		}

		private void _dealText(string _text)
		{
			long versionNum;
			List<ALAssetBundleVersionInfo> list;
			// Empty text also counts as a failure, so a missing local file and a failed download
			// both reach initVersionFail the same way.
			if (!parseVersionList(_text, out versionNum, out list))
			{
				_m_func.initVersionFail();
				return;
			}
			_m_func.initVersionSetList(versionNum, list);
		}

		public static bool parseVersionList(string _text, out long _versionNum, out List<ALAssetBundleVersionInfo> _list)
		{
			_versionNum = 0;
			_list = null;
			if (string.IsNullOrEmpty(_text))
			{
				return false;
			}
			string[] lines = _text.Split('\n');
			// For example, "12\nui/a.ab,2048,3,ff" gives version 12 and one entry. A first line
			// that is not a whole number fails the whole list, while bad later lines are only
			// skipped.
			if (!long.TryParse(lines[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out _versionNum))
			{
				return false;
			}
			_list = new List<ALAssetBundleVersionInfo>();
			for (int i = 1; i < lines.Length; i++)
			{
				ALAssetBundleVersionInfo info = ALAssetBundleVersionInfo.parse(lines[i]);
				if (null != info)
				{
					_list.Add(info);
				}
			}
			return true;
		}
	}
}
