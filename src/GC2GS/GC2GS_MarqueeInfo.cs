/*
 * Moves one marquee entry through the buffer as type, text and a count-prefixed list of argument
 * strings. readPackage consumes exactly what writePackage produces, in the same order.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// A marquee line: its HorseRaceLampType, its text (announcements) and the arguments of its language key.
    /// </summary>
    public class GC2GS_MarqueeInfo
    {
        private int _m_type;
        private string _m_content;
        private List<string> _m_args;

        public int getType() { return _m_type; }
        public string getContent() { return _m_content; }
        public List<string> getArgs() { return _m_args; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            _buf.putInt(_m_type);
            _buf.putString(_m_content);
            // A null list goes out as count 0, and readPackage rebuilds it as an empty list rather
            // than null. Two args write 2, then both strings in list order.
            _buf.putInt(null == _m_args ? 0 : _m_args.Count);
            for (int i = 0; null != _m_args && i < _m_args.Count; i++)
            {
                _buf.putString(_m_args[i]);
            }
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_type = _buf.getInt();
            _m_content = _buf.getString();
            int argsCount = _buf.getInt();
            // A negative count makes the List constructor throw ArgumentOutOfRangeException.
            _m_args = new List<string>(argsCount);
            for (int i = 0; i < argsCount; i++)
            {
                _m_args.Add(_buf.getString());
            }
        }
    }
}
