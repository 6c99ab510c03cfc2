// Stand-in for UnityEngine.WWW, WWWForm and the URL escaping they use (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.IO;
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
        readonly List<string> _m_names = new List<string>();
        readonly List<byte[]> _m_values = new List<byte[]>();

        public void AddField(string _fieldName, string _value)
        {
            _m_names.Add(_fieldName);
            _m_values.Add(Encoding.UTF8.GetBytes(_value ?? ""));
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
            get
            {
                MemoryStream m = new MemoryStream();
                void put(string _s) { byte[] x = Encoding.UTF8.GetBytes(_s); m.Write(x, 0, x.Length); }
                for (int i = 0; i < _m_names.Count; i++)
                {
                    if (i > 0) put("&");
                    put(WebUtility.UrlEncode(_m_names[i]) + "=" + WebUtility.UrlEncode(Encoding.UTF8.GetString(_m_values[i])));
                }
                return m.ToArray();
            }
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
