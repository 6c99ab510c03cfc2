using UnityEngine;

namespace DragonU3DSDK.Storage
{
	/// <summary>
	/// A named table of strings kept on the device (in PlayerPrefs, under "&lt;name&gt;.&lt;key&gt;").
	/// </summary>
	public class LocalStorageStruct
	{
		private string _m_sName;

		public LocalStorageStruct(string _name)
		{
			_m_sName = _name;
		}

		private string _prefsKey(string _key)
		{
			return _m_sName + "." + _key;
		}

		public bool trySelectString(string _key, out string _value)
		{
			string key = _prefsKey(_key);
			if (!PlayerPrefs.HasKey(key))
			{
				_value = null;
				return false;
			}
			_value = PlayerPrefs.GetString(key);
			return true;
		}

		/// <summary>
		/// Sets the key's value, adding the key when new, and saves.
		/// </summary>
		public void insertReplaceString(string _key, string _value)
		{
			PlayerPrefs.SetString(_prefsKey(_key), _value ?? string.Empty);
			PlayerPrefs.Save();
		}
	}
}
