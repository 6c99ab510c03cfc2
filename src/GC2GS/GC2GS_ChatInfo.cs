/*
 * Serialises one chat message: a nested GC2GS_PlayerSimpleInfo, the channel and content, a
 * count-prefixed list of argument strings, and the emoji id. writePackage and readPackage walk
 * these in the same order. A sender or list that is null on write arrives on read as a default
 * object or an empty list.
 */
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS
{
    /// <summary>
    /// One chat line: sender, channel, text or language key with arguments, emoji (-1 for none).
    /// </summary>
    public class GC2GS_ChatInfo
    {
        private GC2GS_PlayerSimpleInfo _m_userInfo;
        private int _m_chatType;
        private string _m_content;
        private List<string> _m_args;
        private int _m_expressionId;

        public GC2GS_PlayerSimpleInfo getUserInfo() { return _m_userInfo; }
        public int getChatType() { return _m_chatType; }
        public string getContent() { return _m_content; }
        public List<string> getArgs() { return _m_args; }
        public int getExpressionId() { return _m_expressionId; }

        public void writePackage(ALProtocolBuffer _buf)
        {
            (_m_userInfo ?? new GC2GS_PlayerSimpleInfo()).writePackage(_buf);
            _buf.putInt(_m_chatType);
            _buf.putString(_m_content);
            // The count goes first so the reader knows how many strings follow. A null list writes
            // 0, and ["x","y"] writes 2, then "x", then "y".
            _buf.putInt(null == _m_args ? 0 : _m_args.Count);
            for (int i = 0; null != _m_args && i < _m_args.Count; i++)
            {
                _buf.putString(_m_args[i]);
            }
            _buf.putInt(_m_expressionId);
        }

        public void readPackage(ALProtocolBuffer _buf)
        {
            _m_userInfo = new GC2GS_PlayerSimpleInfo();
            _m_userInfo.readPackage(_buf);
            _m_chatType = _buf.getInt();
            _m_content = _buf.getString();
            int argsCount = _buf.getInt();
            _m_args = new List<string>(argsCount);
            for (int i = 0; i < argsCount; i++)
            {
                _m_args.Add(_buf.getString());
            }
            _m_expressionId = _buf.getInt();
        }
    }
}
