using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using SevenZip;

namespace GarvaFen
{
	/// <summary>
	/// The patch folder of one resource core under persistentDataPath: the bundles unpacked or downloaded
	/// there and the record of their versions ("patch_version.txt" in the folder, in the version list form).
	/// Recording may run on worker threads.
	/// </summary>
	public class ALLocalPatchInfo
	{
		public const string recordFileName = "patch_version.txt";

		private ALResourceCore _m_rcResourceCore;
		private string _m_sPatchPath;
		private Dictionary<string, ALAssetBundleVersionInfo> _m_dPatchInfoDic;
		private object _m_oLock = new object();

		public ALLocalPatchInfo(ALResourceCore _resourceCore, string _patchPath)
		{
			_m_rcResourceCore = _resourceCore;
			_m_sPatchPath = _patchPath;
			_m_dPatchInfoDic = new Dictionary<string, ALAssetBundleVersionInfo>();
		}

		/// <summary>
		/// The folder's name, relative to persistentDataPath.
		/// </summary>
		public string patchPath
		{
			get { return _m_sPatchPath; }
		}

		public string patchLocalFullPath
		{
			get { return Path.Combine(Application.persistentDataPath, _m_sPatchPath); }
		}

		/// <summary>
		/// Reads the record; bundles whose file is gone are dropped from it.
		/// </summary>
		public bool init()
		{
			lock (_m_oLock)
			{
				_m_dPatchInfoDic.Clear();
				try
				{
					string recordPath = Path.Combine(patchLocalFullPath, recordFileName);
					if (!File.Exists(recordPath))
					{
						return true;
					}
					long versionNum;
					List<ALAssetBundleVersionInfo> list;
					if (!ALAssetBundleVersionDownloadDealer.parseVersionList(File.ReadAllText(recordPath), out versionNum, out list))
					{
						return false;
					}
					for (int i = 0; i < list.Count; i++)
					{
						if (File.Exists(getAssetFullPath(list[i].assetPath)))
						{
							_m_dPatchInfoDic[list[i].assetPath] = list[i];
						}
					}
					return true;
				}
				catch (Exception e)
				{
					Debug.LogError(e.Message);
					return false;
				}
			}
		}

		public string getAssetFullPath(string _assetPath)
		{
			return Path.Combine(patchLocalFullPath, _assetPath);
		}

		public ALAssetBundleVersionInfo getAssetPatchVersionInfo(string _assetPath)
		{
			if (null == _assetPath)
			{
				return null;
			}
			lock (_m_oLock)
			{
				ALAssetBundleVersionInfo info;
				_m_dPatchInfoDic.TryGetValue(_assetPath, out info);
				return info;
			}
		}

		/// <summary>
		/// Copies a downloaded or bundled file into the folder as the given bundle and records its version.
		/// The progress hears the bytes written so far.
		/// </summary>
		public void addPatchFileInfo(ALAssetBundleVersionInfo _versionInfo, string _srcFilePath, ICodeProgress _progress)
		{
			string target = getAssetFullPath(_versionInfo.assetPath);
			Directory.CreateDirectory(Path.GetDirectoryName(target));
			string temp = target + ".tmp";
			using (FileStream src = File.OpenRead(_srcFilePath))
			using (FileStream dst = File.Create(temp))
			{
				byte[] buf = new byte[81920];
				long done = 0;
				int read;
				while ((read = src.Read(buf, 0, buf.Length)) > 0)
				{
					dst.Write(buf, 0, read);
					done += read;
					if (null != _progress)
					{
						_progress.SetProgress(done, done);
					}
				}
			}
			File.Move(temp, target, true);
			lock (_m_oLock)
			{
				_m_dPatchInfoDic[_versionInfo.assetPath] = _versionInfo;
				_saveRecord();
			}
		}

		private void _saveRecord()
		{
			StringBuilder sb = new StringBuilder("0\n");
			foreach (ALAssetBundleVersionInfo info in _m_dPatchInfoDic.Values)
			{
				sb.Append(info.ToString()).Append('\n');
			}
			Directory.CreateDirectory(patchLocalFullPath);
			File.WriteAllText(Path.Combine(patchLocalFullPath, recordFileName), sb.ToString());
		}

		/// <summary>
		/// Loads a bundle from the folder; false when the folder does not hold it.
		/// </summary>
		public bool loadAsset(string _assetPath, _assetDownloadedDelegate _delegate, _assetDownloadedDelegate _lateDelegate)
		{
			string full = getAssetFullPath(_assetPath);
			if (!File.Exists(full))
			{
				return false;
			}
			_m_rcResourceCore._loadAssetFromFile(_assetPath, full, _delegate, _lateDelegate);
			return true;
		}
	}
}
