/*
 * From the moment it is built, collects each Unity log message through
 * Application.logMessageReceived into a list capped at MAX_LINES. OnGUI then draws the lines as
 * labels inside a scroll view.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// The debug overlay's log page: keeps the last log lines of the game and draws them, newest last.
    /// </summary>
    public class LogRenderer : IDebug
    {
        private const int MAX_LINES = 100;

        private readonly List<string> _m_lines = new List<string>();
        private Vector2 _m_scroll;

        public LogRenderer()
        {
            Application.logMessageReceived += _onLog;
        }

        public string debugName
        {
            get { return "日志"; }
        }

        private void _onLog(string _condition, string _stackTrace, LogType _type)
        {
            // Plain logs keep their text; warnings, errors and other types get their type as a
            // prefix, and stack traces are dropped.
            _m_lines.Add(_type == LogType.Log ? _condition : _type + ": " + _condition);
            if (_m_lines.Count > MAX_LINES)
            {
                // Removes the oldest line first, so after 101 messages the list holds messages 2
                // to 101.
                _m_lines.RemoveAt(0);
            }
        }

        public void OnGUI()
        {
            // The view takes 60% of the screen width and 80% of its height, and _m_scroll keeps
            // the scroll position between frames.
            _m_scroll = GUILayout.BeginScrollView(_m_scroll, GUILayout.Width(Screen.width * 0.6f), GUILayout.Height(Screen.height * 0.8f));
            for (int i = 0; i < _m_lines.Count; i++)
            {
                GUILayout.Label(_m_lines[i]);
            }
            GUILayout.EndScrollView();
        }
    }
}
