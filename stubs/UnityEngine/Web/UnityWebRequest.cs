// Stand-in for UnityEngine.Networking.UnityWebRequest: real HTTP through HttpClient, finished on a later frame, hosts of hostMap reached on this
// machine (the engine is not rebuilt; see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public const string kHttpVerbGET = "GET";
        public const string kHttpVerbPOST = "POST";

        public enum Result
        {
            InProgress = 0, Success = 1, ConnectionError = 2, ProtocolError = 3, DataProcessingError = 4
        }

        /// <summary>
        /// Stand-in setting (not Unity API): hosts that requests reach on this machine instead, each to its base
        /// address there (http://127.0.0.1:PORT), the rest of the address kept.
        /// </summary>
        public static readonly Dictionary<string, string> hostMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        readonly Dictionary<string, string> _m_headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        UnityWebRequestAsyncOperation _m_op;
        CancellationTokenSource _m_cancel;
        volatile bool _m_done;
        volatile bool _m_abort;

        public UnityWebRequest()
        {
        }

        public UnityWebRequest(string _url) : this(_url, kHttpVerbGET)
        {
        }

        public UnityWebRequest(string _url, string _method)
        {
            url = _url;
            method = _method;
        }

        public UnityWebRequest(string _url, string _method, DownloadHandler _downloadHandler, UploadHandler _uploadHandler) : this(_url, _method)
        {
            downloadHandler = _downloadHandler;
            uploadHandler = _uploadHandler;
        }

        public UnityWebRequest(Uri _uri) : this(_uri.ToString())
        {
        }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public int timeout { get; set; }
        public int redirectLimit { get; set; } = 32;
        public bool useHttpContinue { get; set; } = true;
        /// <summary>
        /// Read by nothing here: bodies go with a Content-Length, where Unity sends them chunked
        /// when this is true.
        /// </summary>
        public bool chunkedTransfer { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public Result result { get; private set; } = Result.InProgress;
        public bool isDone { get { return _m_done; } }
        public bool isNetworkError { get { return result == Result.ConnectionError; } }
        public bool isHttpError { get { return result == Result.ProtocolError; } }

        public static UnityWebRequest Get(string _uri)
        {
            return new UnityWebRequest(_uri, kHttpVerbGET, new DownloadHandlerBuffer(), null);
        }

        public static UnityWebRequest Post(string _uri, WWWForm _formData)
        {
            UnityWebRequest r = new UnityWebRequest(_uri, kHttpVerbPOST, new DownloadHandlerBuffer(), null);
            if (_formData != null)
            {
                r.uploadHandler = new UploadHandlerRaw(_formData.data);
                foreach (KeyValuePair<string, string> h in _formData.headers) r.SetRequestHeader(h.Key, h.Value);
                r.uploadHandler.contentType = _formData.headers["Content-Type"];
            }
            return r;
        }

        public static UnityWebRequest Post(string _uri, List<IMultipartFormSection> _multipartFormSections)
        {
            byte[] boundary = GenerateBoundary();
            byte[] body = SerializeFormSections(_multipartFormSections, boundary);
            string ct = "multipart/form-data; boundary=" + Encoding.UTF8.GetString(boundary);
            return new UnityWebRequest(_uri, kHttpVerbPOST, new DownloadHandlerBuffer(), new UploadHandlerRaw(body) { contentType = ct });
        }

        public static byte[] GenerateBoundary()
        {
            return Encoding.ASCII.GetBytes(Guid.NewGuid().ToString("N").Substring(0, 24));
        }

        public static byte[] SerializeFormSections(List<IMultipartFormSection> _sections, byte[] _boundary)
        {
            string b = Encoding.ASCII.GetString(_boundary);
            MemoryStream m = new MemoryStream();
            void put(string _s) { byte[] x = Encoding.UTF8.GetBytes(_s); m.Write(x, 0, x.Length); }
            foreach (IMultipartFormSection s in _sections)
            {
                put("--" + b + "\r\nContent-Disposition: form-data; name=\"" + s.sectionName + "\"");
                if (!string.IsNullOrEmpty(s.fileName)) put("; filename=\"" + s.fileName + "\"");
                put("\r\n");
                if (!string.IsNullOrEmpty(s.contentType)) put("Content-Type: " + s.contentType + "\r\n");
                put("\r\n");
                byte[] d = s.sectionData ?? new byte[0];
                m.Write(d, 0, d.Length);
                put("\r\n");
            }
            put("--" + b + "--\r\n");
            return m.ToArray();
        }

        /// <summary>
        /// No checks here, where Unity throws for a null or empty name and once the request has
        /// been sent.
        /// </summary>
        public void SetRequestHeader(string _name, string _value)
        {
            _m_headers[_name] = _value;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            if (_m_op != null) throw new InvalidOperationException("UnityWebRequest has already been sent; its request cannot be sent again");
            _m_op = new UnityWebRequestAsyncOperation(this);
            _m_cancel = new CancellationTokenSource();
            if (timeout > 0) _m_cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            int gen = Engine.beginPending();
            CancellationToken tk = _m_cancel.Token;
            Task.Run(() => run(tk, gen));
            return _m_op;
        }

        public void Abort()
        {
            _m_abort = true;
            _m_cancel?.Cancel();
        }

        async Task run(CancellationToken _tk, int _generation)
        {
            string err = null;
            long code = 0;
            Result res = Result.Success;
            byte[] data = null;
            try
            {
                string u = url ?? "";
                if (u.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || (!u.Contains("://") && u.Length > 0))
                {
                    string path = u.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? Uri.UnescapeDataString(u.Substring(7)) : u;
                    if (File.Exists(path)) data = await File.ReadAllBytesAsync(path, _tk);
                    else
                    {
                        err = "Cannot connect to destination host";
                        res = Result.ConnectionError;
                    }
                }
                else
                {
                    using (HttpClient c = client())
                    using (HttpRequestMessage m = new HttpRequestMessage(new HttpMethod(method ?? kHttpVerbGET), mapped(u)))
                    {
                        if (uploadHandler != null && uploadHandler.data != null)
                        {
                            m.Content = new ByteArrayContent(uploadHandler.data);
                            if (!string.IsNullOrEmpty(uploadHandler.contentType)) m.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
                        }
                        // Null leaves the Expect header unset, and HttpClient then sends no
                        // Expect: 100-continue; Unity includes it when useHttpContinue is true.
                        m.Headers.ExpectContinue = useHttpContinue && m.Content != null ? (bool?)null : false;
                        foreach (KeyValuePair<string, string> h in _m_headers)
                        {
                            if (!m.Headers.TryAddWithoutValidation(h.Key, h.Value) && m.Content != null)
                            {
                                m.Content.Headers.Remove(h.Key);
                                m.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                        }
                        using (HttpResponseMessage r = await c.SendAsync(m, _tk))
                        {
                            code = (long)r.StatusCode;
                            data = await r.Content.ReadAsByteArrayAsync(_tk);
                            if (code >= 400)
                            {
                                res = Result.ProtocolError;
                                err = "HTTP/1.1 " + code + " " + r.ReasonPhrase;
                            }
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
                res = Result.ConnectionError;
                err = _m_abort ? "Request aborted" : "Request timeout";
            }
            catch (HttpRequestException e)
            {
                res = Result.ConnectionError;
                err = e.InnerException is System.Net.Sockets.SocketException ? "Cannot connect to destination host" : "Generic/unknown HTTP error";
            }
            catch (Exception e)
            {
                res = Result.ConnectionError;
                err = e.Message;
            }
            Engine.endPending(_generation, () =>
            {
                error = err;
                responseCode = code;
                result = res;
                if (data != null && downloadHandler != null)
                {
                    try
                    {
                        downloadHandler.receive(data);
                    }
                    catch (IOException e)
                    {
                        error = e.Message;
                        result = Result.DataProcessingError;
                    }
                }
                _m_done = true;
                _m_op.finish();
            });
        }

        static string mapped(string _url)
        {
            Uri u;
            string to;
            if (!Uri.TryCreate(_url, UriKind.Absolute, out u) || !hostMap.TryGetValue(u.Host, out to)) return _url;
            return to.TrimEnd('/') + u.PathAndQuery;
        }

        HttpClient client()
        {
            SocketsHttpHandler h = new SocketsHttpHandler
            {
                AllowAutoRedirect = redirectLimit > 0,
                MaxAutomaticRedirections = Math.Max(1, redirectLimit),
                UseProxy = false,
                AutomaticDecompression = DecompressionMethods.All
            };
            return new HttpClient(h, true) { Timeout = Timeout.InfiniteTimeSpan };
        }

        public void Dispose()
        {
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
            if (!_m_done) Abort();
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal UnityWebRequestAsyncOperation(UnityWebRequest _request)
        {
            webRequest = _request;
        }

        public UnityWebRequest webRequest { get; private set; }
    }
}
