using System;
using System.Collections.Generic;

namespace FTManager_Bll.Util
{
    /// <summary>
    /// The byte buffer exchanged with the ECU. Words travel high byte first: Add writes them so
    /// and the To* readers take them back so, each reader moving the caller's index past what it read.
    /// </summary>
    [Serializable]
    public class ByteArray : List<byte>
    {
        public ByteArray() { }

        public ByteArray(IEnumerable<byte> bytes) : base(bytes) { }

        public new void Add(byte value) => base.Add(value);

        /// <summary>One byte per character (Latin-1): the password fields are read back a byte a character.</summary>
        public void Add(char value) => base.Add((byte)value);

        public void Add(IEnumerable<short> values) { foreach (var v in values) Add(v); }

        public void Add(IEnumerable<ushort> values) { foreach (var v in values) Add(v); }

        public void Add(short value) => Add((ushort)value);

        public void Add(ushort value)
        {
            base.Add((byte)(value >> 8));
            base.Add((byte)value);
        }

        public void Add(int value) => Add((uint)value);

        public void Add(uint value)
        {
            Add((ushort)(value >> 16));
            Add((ushort)value);
        }

        public void Add(IEnumerable<byte> bytes) => AddRange(bytes);

        /// <summary>The text's bytes, one a character.</summary>
        public void Add(string text) => AddRange(Strings.GetBytes(text));

        /// <summary>Reads a word at idx; bigEndian false takes the low byte first.</summary>
        public short ToShort(ref int idx, bool bigEndian = true) => (short)ToUShort(ref idx, bigEndian);

        /// <summary>The first word of the buffer.</summary>
        public short ToShort()
        {
            int idx = 0;
            return ToShort(ref idx);
        }

        public ushort ToUShort(ref int idx, bool bigEndian = true)
        {
            byte first = this[idx], second = this[idx + 1];
            idx += 2;
            return bigEndian ? (ushort)((first << 8) | second) : (ushort)((second << 8) | first);
        }

        public ushort ToUShort()
        {
            int idx = 0;
            return ToUShort(ref idx);
        }

        public uint ToUInt32(ref int idx)
        {
            uint high = ToUShort(ref idx);
            return (high << 16) | ToUShort(ref idx);
        }

        public int ToInt32(ref int idx) => (int)ToUInt32(ref idx);

        /// <summary>The len bytes from idx on, as a new buffer; idx moves past them.</summary>
        public ByteArray SubArrayFromRefIdx(ref int idx, int len)
        {
            if (idx < 0 || len < 0 || idx + len > Count)
                throw new ArgumentOutOfRangeException(nameof(len), "Buffer de tamanho inválido.");
            var sub = new ByteArray(GetRange(idx, len));
            idx += len;
            return sub;
        }

        /// <summary>The len bytes from idx on, as a new buffer (idx is not moved).</summary>
        public ByteArray SubArray(int idx, int len)
        {
            int from = idx;
            return SubArrayFromRefIdx(ref from, len);
        }

        public ByteArray SubArrayFromRefIdx(ref int idx, uint len) => SubArrayFromRefIdx(ref idx, (int)len);

        /// <summary>Two buffers are equal when they hold the same bytes.</summary>
        public static bool operator ==(ByteArray a, ByteArray b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (a is null || b is null || a.Count != b.Count) return false;
            for (int i = 0; i < a.Count; i++)
                if (a[i] != b[i]) return false;
            return true;
        }

        public static bool operator !=(ByteArray a, ByteArray b) => !(a == b);

        public override bool Equals(object obj) => this == (obj as ByteArray);

        public override int GetHashCode() => Count;

        public ByteArray Clone() => new ByteArray(this);

        /// <summary>The buffer's bytes as a plain array.</summary>
        public byte[] GetByteArray() => ToArray();
    }
}
