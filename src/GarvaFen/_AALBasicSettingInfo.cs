using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace GarvaFen
{
	/// <summary>
	/// A setting kept as one text in a file under persistentDataPath: it is read when the setting is made
	/// and again by init, and written by saveSetting. Subclasses turn the text into their values and back.
	/// </summary>
	public abstract class _AALBasicSettingInfo
	{
		private string _m_sSavePath;

		protected _AALBasicSettingInfo(string _savePath)
		{
			_m_sSavePath = _savePath;
			init();
		}

		protected string _fullPath
		{
			get { return Path.Combine(Application.persistentDataPath, _m_sSavePath); }
		}

		/// <summary>
		/// Reads the saved text (none when never saved) into the setting.
		/// </summary>
		public void init()
		{
			string text = null;
			try
			{
				if (File.Exists(_fullPath))
				{
					text = File.ReadAllText(_fullPath, Encoding.UTF8);
				}
				_initSettingStr(text);
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Read setting {0} error: {1}", _m_sSavePath, e.Message);
			}
		}

		public void saveSetting()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(_fullPath));
				File.WriteAllText(_fullPath, _makeSettingStr() ?? string.Empty, Encoding.UTF8);
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("Save setting {0} error: {1}", _m_sSavePath, e.Message);
			}
		}

		protected abstract void _initSettingStr(string _infoStr);
		protected abstract string _makeSettingStr();
	}
}
