// Stand-in for UnityEngine.WWW, WWWForm and the URL escaping they use (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using UnityEngine.Networking;

namespace UnityEngine
{
    internal static class WWWTranscoder
    {
        internal static string escape(string _s)
        {
            return _s == null ? null : WebUtility.UrlEncode(_s);
        }

        internal static string unescape(string _s)
        {
            return _s == null ? null : WebUtility.UrlDecode(_s);
        }
    }

    public class WWWForm
    {
        readonly List<string> _m_fields = new List<string>();

        public void AddField(string _fieldName, string _value)
        {
            _m_fields.Add(WebUtility.UrlEncode(_fieldName) + "=" + WebUtility.UrlEncode(_value ?? ""));
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(string.Join("&", _m_fields)); }
        }
    }

    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest _m_request;

        public WWW(string _url)
        {
            _m_request = UnityWebRequest.Get(_url);
            _m_request.SendWebRequest();
        }

        public WWW(string _url, WWWForm _form)
        {
            _m_request = UnityWebRequest.Post(_url, _form);
            _m_request.SendWebRequest();
        }

        public WWW(string _url, byte[] _postData) : this(_url, _postData, null)
        {
        }

        public WWW(string _url, byte[] _postData, Dictionary<string, string> _headers)
        {
            _m_request = new UnityWebRequest(_url, _postData == null ? UnityWebRequest.kHttpVerbGET : UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(), _postData == null ? null : new UploadHandlerRaw(_postData));
            if (_headers != null)
            {
                foreach (KeyValuePair<string, string> h in _headers) _m_request.SetRequestHeader(h.Key, h.Value);
            }
            _m_request.SendWebRequest();
        }

        public static string EscapeURL(string _s)
        {
            return WWWTranscoder.escape(_s);
        }

        public static string UnEscapeURL(string _s)
        {
            return WWWTranscoder.unescape(_s);
        }

        public override bool keepWaiting
        {
            get { return !_m_request.isDone; }
        }

        public void Dispose()
        {
            _m_request.Dispose();
        }
    }
}
