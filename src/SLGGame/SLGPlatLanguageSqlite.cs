/*
 * Keeps one read-only SQLite connection to the platform text database. initDB opens it only when
 * none is open and the file exists, logs and drops it if opening throws, and calls the done
 * callback in every case. clear disposes the connection, so a later initDB opens it again.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The platform's texts (the start and login before the game's data is read), in the SQLite database
    /// &lt;dataPath&gt;/Language/plat_language.db (table language: key, value).
    /// </summary>
    public class SLGPlatLanguageSqlite
    {
        private static SLGPlatLanguageSqlite _g_instance = new SLGPlatLanguageSqlite();

        private SqliteConnection _m_connection;

        public static SLGPlatLanguageSqlite instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new SLGPlatLanguageSqlite();
                }
                return _g_instance;
            }
        }

        public static string dbPath
        {
            get { return Path.Combine(Application.dataPath, "Language", "plat_language.db"); }
        }

        /// <summary>
        /// Opens the database, then reports (also when there is none).
        /// </summary>
        public void initDB(Action _doneDelegate)
        {
            // A second call while the connection is open does nothing. A missing file is skipped
            // without a log, unlike the game text database.
            if (null == _m_connection && File.Exists(dbPath))
            {
                try
                {
                    SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
                    builder.DataSource = dbPath;
                    // In read-only mode, opening fails rather than creating or changing the file.
                    builder.Mode = SqliteOpenMode.ReadOnly;
                    _m_connection = new SqliteConnection(builder.ToString());
                    _m_connection.Open();
                }
                catch (Exception e)
                {
                    Debug.LogError("Open plat language database fail: " + e.Message);
                    // Reset so that clear and a later initDB see no half-open connection.
                    _m_connection = null;
                }
            }
            // Reached whether the database opened, was missing or failed, so callers can always go
            // on.
            if (null != _doneDelegate)
            {
                _doneDelegate();
            }
        }

        public void clear()
        {
            if (null != _m_connection)
            {
                _m_connection.Dispose();
                // Nulling the field lets the next initDB reopen the database.
                _m_connection = null;
            }
        }
    }
}
