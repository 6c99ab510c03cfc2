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
        readonly List<string> _m_files = new List<string>();
        readonly List<string> _m_types = new List<string>();
        readonly string _m_boundary = Guid.NewGuid().ToString("N").Substring(0, 24);
        bool _m_multipart;

        public void AddField(string _fieldName, string _value)
        {
            add(_fieldName, Encoding.UTF8.GetBytes(_value ?? ""), null, null);
        }

        public void AddField(string _fieldName, string _value, Encoding _e)
        {
            add(_fieldName, (_e ?? Encoding.UTF8).GetBytes(_value ?? ""), null, null);
        }

        public void AddField(string _fieldName, int _i)
        {
            AddField(_fieldName, _i.ToString());
        }

        public void AddBinaryData(string _fieldName, byte[] _contents, string _fileName = null, string _mimeType = null)
        {
            _m_multipart = true;
            add(_fieldName, _contents, _fileName ?? _fieldName + ".dat", _mimeType ?? "application/octet-stream");
        }

        void add(string _name, byte[] _value, string _file, string _type)
        {
            _m_names.Add(_name);
            _m_values.Add(_value);
            _m_files.Add(_file);
            _m_types.Add(_type);
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>();
                h["Content-Type"] = _m_multipart ? "multipart/form-data; boundary=\"" + _m_boundary + "\"" : "application/x-www-form-urlencoded";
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
                    if (_m_multipart)
                    {
                        put("--" + _m_boundary + "\r\nContent-Type: " + (_m_types[i] ?? "text/plain; charset=\"utf-8\"") + "\r\nContent-disposition: form-data; name=\"" + _m_names[i] + "\"");
                        if (_m_files[i] != null) put("; filename=\"" + _m_files[i] + "\"");
                        put("\r\n\r\n");
                        m.Write(_m_values[i], 0, _m_values[i].Length);
                        put("\r\n");
                    }
                    else
                    {
                        if (i > 0) put("&");
                        put(WebUtility.UrlEncode(_m_names[i]) + "=" + WebUtility.UrlEncode(Encoding.UTF8.GetString(_m_values[i])));
                    }
                }
                if (_m_multipart) put("--" + _m_boundary + "--\r\n");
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

        public static string EscapeURL(string _s, Encoding _e)
        {
            return WWWTranscoder.escape(_s);
        }

        public static string UnEscapeURL(string _s)
        {
            return WWWTranscoder.unescape(_s);
        }

        public static string UnEscapeURL(string _s, Encoding _e)
        {
            return WWWTranscoder.unescape(_s);
        }

        public string url { get { return _m_request.url; } }
        public bool isDone { get { return _m_request.isDone; } }
        public float progress { get { return _m_request.downloadProgress; } }
        public string error { get { return _m_request.isDone ? _m_request.error : null; } }
        public byte[] bytes { get { return _m_request.isDone ? _m_request.downloadHandler.data ?? new byte[0] : new byte[0]; } }
        public string text { get { return _m_request.isDone ? _m_request.downloadHandler.text : ""; } }
        public int bytesDownloaded { get { return (int)_m_request.downloadedBytes; } }
        public int responseCode { get { return (int)_m_request.responseCode; } }

        public Dictionary<string, string> responseHeaders
        {
            get { return _m_request.GetResponseHeaders() ?? new Dictionary<string, string>(); }
        }

        public AssetBundle assetBundle
        {
            get { return AssetBundle.LoadFromMemory(bytes); }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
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
