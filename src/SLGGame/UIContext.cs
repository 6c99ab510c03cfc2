using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// The names of the shown full-screen windows, newest on top; a name stands at most once.
    /// </summary>
    public class UIContext : IUIContext
    {
        private List<string> _m_lNames = new List<string>();

        public int Count { get { return _m_lNames.Count; } }

        public void Push(string _name)
        {
            _m_lNames.Remove(_name);
            _m_lNames.Add(_name);
        }

        /// <summary>The top name, or an empty string when there is none.</summary>
        public string Pop()
        {
            if (_m_lNames.Count == 0)
            {
                return string.Empty;
            }
            string name = _m_lNames[_m_lNames.Count - 1];
            _m_lNames.RemoveAt(_m_lNames.Count - 1);
            return name;
        }

        public string Peek()
        {
            return _m_lNames.Count == 0 ? string.Empty : _m_lNames[_m_lNames.Count - 1];
        }

        public bool Contains(string _name)
        {
            return _m_lNames.Contains(_name);
        }

        public bool Remove(string _name)
        {
            return _m_lNames.Remove(_name);
        }

        public void Clear()
        {
            _m_lNames.Clear();
        }
    }
}
