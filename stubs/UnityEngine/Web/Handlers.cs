// Stand-in for UnityEngine.Networking download/upload handlers and form sections (the engine is not rebuilt; see README).
using System;
using System.IO;
using System.Text;

namespace UnityEngine.Networking
{
    public class DownloadHandler : IDisposable
    {
        protected byte[] _m_data;

        public string text { get { return GetText(); } }

        protected virtual byte[] GetData()
        {
            return _m_data;
        }

        protected virtual string GetText()
        {
            byte[] d = GetData();
            return d == null ? "" : Encoding.UTF8.GetString(d);
        }

        internal virtual void receive(byte[] _data)
        {
            _m_data = _data;
        }

        public virtual void Dispose()
        {
        }
    }

    public sealed class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string _m_path;

        public DownloadHandlerFile(string _path)
        {
            _m_path = _path;
        }

        /// <summary>
        /// The append flag is ignored: receive overwrites the file, where Unity appends to an
        /// existing file when it is true.
        /// </summary>
        public DownloadHandlerFile(string _path, bool _append) : this(_path)
        {
        }

        internal override void receive(byte[] _data)
        {
            string d = Path.GetDirectoryName(_m_path);
            if (!string.IsNullOrEmpty(d)) Directory.CreateDirectory(d);
            File.WriteAllBytes(_m_path, _data);
        }

        protected override byte[] GetData()
        {
            throw new NotSupportedException("Raw data access is not supported");
        }

        protected override string GetText()
        {
            throw new NotSupportedException("String access is not supported");
        }
    }

    public class UploadHandler : IDisposable
    {
        internal byte[] _m_data;

        public byte[] data { get { return _m_data; } }
        public string contentType { get; set; }

        public virtual void Dispose()
        {
        }
    }

    public sealed class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] _data)
        {
            _m_data = _data;
        }
    }

    public interface IMultipartFormSection
    {
        string sectionName { get; }
        byte[] sectionData { get; }
        string fileName { get; }
        string contentType { get; }
    }

    public class MultipartFormDataSection : IMultipartFormSection
    {
        readonly string _m_name;
        readonly byte[] _m_data;
        readonly string _m_contentType;

        /// <summary>
        /// No check on the data here; Unity throws an ArgumentException for a section with null or
        /// empty body data.
        /// </summary>
        public MultipartFormDataSection(string _name, byte[] _data, string _contentType)
        {
            _m_name = _name;
            _m_data = _data;
            _m_contentType = _contentType;
        }

        public MultipartFormDataSection(string _name, byte[] _data) : this(_name, _data, null)
        {
        }

        public MultipartFormDataSection(byte[] _data) : this(null, _data, null)
        {
        }

        public MultipartFormDataSection(string _name, string _data, Encoding _encoding, string _contentType)
            : this(_name, (_encoding ?? Encoding.UTF8).GetBytes(_data ?? ""), _contentType)
        {
        }

        public MultipartFormDataSection(string _name, string _data, string _contentType) : this(_name, _data, Encoding.UTF8, _contentType)
        {
        }

        public MultipartFormDataSection(string _name, string _data) : this(_name, _data, "text/plain")
        {
        }

        public MultipartFormDataSection(string _data) : this(null, _data)
        {
        }

        public string sectionName { get { return _m_name; } }
        public byte[] sectionData { get { return _m_data; } }
        public string fileName { get { return null; } }
        public string contentType { get { return _m_contentType; } }
    }
}
