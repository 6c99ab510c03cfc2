/*
 * Sends a form-encoded POST and blocks until the server answers. CreatePostHttpResponse builds the
 * request, writes the URL-encoded parameters as the body and returns the response, which the
 * caller owns and should close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// A blocking form POST (application/x-www-form-urlencoded) to a PHP address.
/// </summary>
public class WCGHttpPost : WCGSingleton<WCGHttpPost>
{
    public WCGHttpPost()
    {
    }

    /// <summary>
    /// A null timeout keeps HttpWebRequest's default, and a null user agent or cookie set leaves
    /// that part unset. Non-success statuses and network errors surface as WebException from
    /// GetResponse.
    /// </summary>
    public HttpWebResponse CreatePostHttpResponse(string _url, IDictionary<string, string> _parameters, int? _timeout, string _userAgent, Encoding _requestEncoding, CookieCollection _cookies)
    {
        if (string.IsNullOrEmpty(_url))
        {
            throw new ArgumentNullException("_url");
        }
        if (null == _requestEncoding)
        {
            throw new ArgumentNullException("_requestEncoding");
        }
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        if (!string.IsNullOrEmpty(_userAgent))
        {
            request.UserAgent = _userAgent;
        }
        if (_timeout.HasValue)
        {
            request.Timeout = _timeout.Value;
        }
        if (null != _cookies)
        {
            request.CookieContainer = new CookieContainer();
            request.CookieContainer.Add(_cookies);
        }
        // Pairs become key=value joined with &, both sides URL-encoded. For example {a:"1 2",
        // b:null} gives "a=1+2&b=". Pair order follows the dictionary's enumeration.
        StringBuilder buffer = new StringBuilder();
        if (null != _parameters)
        {
            foreach (KeyValuePair<string, string> pair in _parameters)
            {
                if (buffer.Length > 0)
                {
                    buffer.Append('&');
                }
                buffer.Append(WebUtility.UrlEncode(pair.Key)).Append('=').Append(WebUtility.UrlEncode(pair.Value ?? string.Empty));
            }
        }
        // ContentLength must be the encoded byte count, not the string length, and must be set
        // before the request stream is opened.
        byte[] data = _requestEncoding.GetBytes(buffer.ToString());
        request.ContentLength = data.Length;
        using (Stream stream = request.GetRequestStream())
        {
            stream.Write(data, 0, data.Length);
        }
        return request.GetResponse() as HttpWebResponse;
    }
}
