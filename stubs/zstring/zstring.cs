// Stand-in for the zstring library (GameFramework.zstring): block-scoped text values, released when their Block() ends; Intern() keeps a copy.
#pragma warning disable CS8981
using System;
using System.Collections.Generic;
using System.Globalization;

namespace GameFramework
{
    public sealed class zstring
    {
        private static readonly Stack<zstring_block> _g_blocks = new Stack<zstring_block>();
        private static readonly Stack<zstring_block> _g_freeBlocks = new Stack<zstring_block>();
        private string _m_value;

        private zstring(string _value)
        {
            _m_value = _value ?? string.Empty;
            if (_g_blocks.Count > 0)
            {
                _g_blocks.Peek().track(this);
            }
        }

        public static zstring_block Block()
        {
            zstring_block block = _g_freeBlocks.Count > 0 ? _g_freeBlocks.Pop() : new zstring_block();
            _g_blocks.Push(block);
            return block;
        }

        public string Intern()
        {
            return string.Intern(_m_value);
        }

        public static zstring Concat(params zstring[] _parts)
        {
            string s = string.Empty;
            foreach (zstring p in _parts)
            {
                s += p == null ? string.Empty : p._m_value;
            }
            return new zstring(s);
        }

        public static zstring Format(string _format, params object[] _args)
        {
            object[] args = new object[_args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = _args[i] is zstring ? ((zstring)_args[i])._m_value : _args[i];
            }
            return new zstring(string.Format(_format, args));
        }

        public static implicit operator zstring(string _v) { return new zstring(_v); }
        public static implicit operator zstring(int _v) { return new zstring(_v.ToString(CultureInfo.InvariantCulture)); }
        public static implicit operator zstring(long _v) { return new zstring(_v.ToString(CultureInfo.InvariantCulture)); }
        public static implicit operator zstring(float _v) { return new zstring(_v.ToString(CultureInfo.InvariantCulture)); }
        public static implicit operator zstring(double _v) { return new zstring(_v.ToString(CultureInfo.InvariantCulture)); }
        public static implicit operator zstring(bool _v) { return new zstring(_v ? "True" : "False"); }
        public static zstring operator +(zstring _a, zstring _b) { return Concat(_a, _b); }

        public override string ToString()
        {
            return _m_value;
        }

        public sealed class zstring_block : IDisposable
        {
            private readonly List<zstring> _m_items = new List<zstring>();

            internal void track(zstring _s)
            {
                _m_items.Add(_s);
            }

            public void Dispose()
            {
                if (_g_blocks.Count == 0 || _g_blocks.Peek() != this)
                {
                    throw new InvalidOperationException("zstring blocks must end in the order they began");
                }
                _g_blocks.Pop();
                foreach (zstring s in _m_items)
                {
                    s._m_value = string.Empty;
                }
                _m_items.Clear();
                _g_freeBlocks.Push(this);
            }
        }
    }
}
