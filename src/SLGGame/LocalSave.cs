/*
 * Wraps Unity PlayerPrefs so that each write or delete is saved at once, and each read of a
 * missing key falls back to 0, false or an empty string.
 */
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// Small values the client keeps on the device (PlayerPrefs); a bool is kept as 1 or 0.
	/// </summary>
	public static class LocalSave
	{
		public static bool HasKey(string _key)
		{
			return PlayerPrefs.HasKey(_key);
		}

		public static void DeleteKey(string _key)
		{
			PlayerPrefs.DeleteKey(_key);
			// Saving after every change keeps it on disk even if the game stops right after, at
			// the cost of one disk write per call.
			PlayerPrefs.Save();
		}

		public static bool GetBool(string _key)
		{
			// Any nonzero int reads as true, not only 1.
			return PlayerPrefs.GetInt(_key, 0) != 0;
		}

		public static void SetBool(string _key, bool _value)
		{
			PlayerPrefs.SetInt(_key, _value ? 1 : 0);
			PlayerPrefs.Save();
		}

		public static int GetInt(string _key)
		{
			return PlayerPrefs.GetInt(_key, 0);
		}

		public static void SetInt(string _key, int _value)
		{
			PlayerPrefs.SetInt(_key, _value);
			PlayerPrefs.Save();
		}

		public static string GetString(string _key)
		{
			return PlayerPrefs.GetString(_key, string.Empty);
		}

		public static void SetString(string _key, string _value)
		{
			PlayerPrefs.SetString(_key, _value);
			PlayerPrefs.Save();
		}
	}
}
