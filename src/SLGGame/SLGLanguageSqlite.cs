using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// The game's texts by key, read from the SQLite database &lt;dataPath&gt;/Language/language.db (table
	/// language: key, value). A key the database lacks gives the key itself. GetLanguage and getLanguage are
	/// one lookup; getLanguage also fills {0}, {1}, ... with its arguments.
	/// </summary>
	public class SLGLanguageSqlite
	{
		private static SLGLanguageSqlite _g_instance = new SLGLanguageSqlite();

		private SqliteConnection _m_connection;
		private bool _m_bTriedOpen;
		private Dictionary<string, string> _m_dCacheDic = new Dictionary<string, string>();

		public static SLGLanguageSqlite instance
		{
			get
			{
				if (null == _g_instance)
				{
					_g_instance = new SLGLanguageSqlite();
				}
				return _g_instance;
			}
		}

		public static string dbPath
		{
			get { return Path.Combine(Application.dataPath, "Language", "language.db"); }
		}

		/// <summary>
		/// Opens the database, then reports (also when it is missing: every key then gives itself).
		/// </summary>
		public void initDB(Action _doneDelegate)
		{
			_open();
			if (null != _doneDelegate)
			{
				_doneDelegate();
			}
		}

		public string GetLanguage(string _key)
		{
			return getLanguage(_key);
		}

		public string getLanguage(string _key, params object[] _args)
		{
			if (null == _key)
			{
				return string.Empty;
			}
			string text = _lookup(_key);
			if (null == _args || _args.Length == 0)
			{
				return text;
			}
			try
			{
				return string.Format(text, _args);
			}
			catch (FormatException)
			{
				return text;
			}
		}

		/// <summary>
		/// Closes the database and forgets the texts read.
		/// </summary>
		public void clear()
		{
			_m_dCacheDic.Clear();
			if (null != _m_connection)
			{
				_m_connection.Dispose();
				_m_connection = null;
			}
			_m_bTriedOpen = false;
		}

		private void _open()
		{
			if (null != _m_connection || _m_bTriedOpen)
			{
				return;
			}
			_m_bTriedOpen = true;
			if (!File.Exists(dbPath))
			{
				Debug.LogError("Language database missing: " + dbPath);
				return;
			}
			try
			{
				SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
				builder.DataSource = dbPath;
				builder.Mode = SqliteOpenMode.ReadOnly;
				_m_connection = new SqliteConnection(builder.ToString());
				_m_connection.Open();
			}
			catch (Exception e)
			{
				Debug.LogError("Open language database fail: " + e.Message);
				_m_connection = null;
			}
		}

		private string _lookup(string _key)
		{
			string text;
			if (_m_dCacheDic.TryGetValue(_key, out text))
			{
				return text;
			}
			_open();
			text = null;
			if (null != _m_connection)
			{
				try
				{
					using (SqliteCommand cmd = _m_connection.CreateCommand())
					{
						cmd.CommandText = "SELECT value FROM language WHERE key = $key";
						cmd.Parameters.AddWithValue("$key", _key);
						text = cmd.ExecuteScalar() as string;
					}
				}
				catch (Exception e)
				{
					Debug.LogError("Language lookup fail: " + e.Message);
				}
			}
			if (null == text)
			{
				text = _key;
			}
			_m_dCacheDic[_key] = text;
			return text;
		}
	}
}
