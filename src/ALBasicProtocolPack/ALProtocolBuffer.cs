using System;
using System.Buffers.Binary;
using System.Text;

namespace ALBasicProtocolPack
{
	/// <summary>
	/// The bytes of one protocol message, written or read in order, big-endian: byte, bool (1 byte), short,
	/// int, long, float, double, string (int16 byte count, then UTF-8) and bytes (int32 count, then the bytes).
	/// </summary>
	public class ALProtocolBuffer
	{
		private byte[] _m_bytes;
		private int _m_iPos;
		private int _m_iEnd;

		public ALProtocolBuffer()
			: this(new byte[64], 0, 0)
		{
		}

		/// <summary>
		/// Reads the given bytes from _offset to _offset + _count.
		/// </summary>
		public ALProtocolBuffer(byte[] _bytes, int _offset, int _count)
		{
			_m_bytes = _bytes;
			_m_iPos = _offset;
			_m_iEnd = _offset + _count;
		}

		/// <summary>
		/// Bytes left to read.
		/// </summary>
		public int remaining
		{
			get { return _m_iEnd - _m_iPos; }
		}

		/// <summary>
		/// Everything written so far.
		/// </summary>
		public byte[] toArray()
		{
			byte[] ret = new byte[_m_iEnd];
			Buffer.BlockCopy(_m_bytes, 0, ret, 0, _m_iEnd);
			return ret;
		}

		private Span<byte> _write(int _size)
		{
			if (_m_iEnd + _size > _m_bytes.Length)
			{
				Array.Resize(ref _m_bytes, Math.Max(_m_bytes.Length * 2, _m_iEnd + _size));
			}
			Span<byte> span = new Span<byte>(_m_bytes, _m_iEnd, _size);
			_m_iEnd += _size;
			return span;
		}

		private ReadOnlySpan<byte> _read(int _size)
		{
			if (_size < 0 || _m_iPos + _size > _m_iEnd)
			{
				throw new IndexOutOfRangeException("Protocol buffer read past its end");
			}
			ReadOnlySpan<byte> span = new ReadOnlySpan<byte>(_m_bytes, _m_iPos, _size);
			_m_iPos += _size;
			return span;
		}

		public void putByte(byte _v) { _write(1)[0] = _v; }
		public void putBool(bool _v) { _write(1)[0] = (byte)(_v ? 1 : 0); }
		public void putShort(short _v) { BinaryPrimitives.WriteInt16BigEndian(_write(2), _v); }
		public void putInt(int _v) { BinaryPrimitives.WriteInt32BigEndian(_write(4), _v); }
		public void putLong(long _v) { BinaryPrimitives.WriteInt64BigEndian(_write(8), _v); }
		public void putFloat(float _v) { BinaryPrimitives.WriteSingleBigEndian(_write(4), _v); }

		public void putString(string _v)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(_v ?? string.Empty);
			putShort((short)bytes.Length);
			bytes.CopyTo(_write(bytes.Length));
		}

		public void putBytes(byte[] _v)
		{
			_v = _v ?? new byte[0];
			putInt(_v.Length);
			_v.CopyTo(_write(_v.Length));
		}

		public bool getBool() { return _read(1)[0] != 0; }
		public short getShort() { return BinaryPrimitives.ReadInt16BigEndian(_read(2)); }
		public int getInt() { return BinaryPrimitives.ReadInt32BigEndian(_read(4)); }
		public long getLong() { return BinaryPrimitives.ReadInt64BigEndian(_read(8)); }
		public float getFloat() { return BinaryPrimitives.ReadSingleBigEndian(_read(4)); }

		public string getString()
		{
			int len = (ushort)getShort();
			return Encoding.UTF8.GetString(_read(len));
		}

		public byte[] getBytes()
		{
			return _read(getInt()).ToArray();
		}
	}
}
