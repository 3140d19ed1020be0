using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Util
{
    public static class Extensions
    {
        /// <summary>Equal items in the same order; true when both are null or the same sequence.</summary>
        public static bool ItemsEqual<T>(IEnumerable<T> items1, IEnumerable<T> items2) => ReferenceEquals(items1, items2) || (items1 != null && items2 != null && items1.SequenceEqual(items2));

        /// <summary>The same keys, each with an equal item; true when both are null or the same table.</summary>
        public static bool TablesEqual<TKey, TValue>(Dictionary<TKey, TValue> a, Dictionary<TKey, TValue> b) =>
            ReferenceEquals(a, b) || (a != null && b != null && a.Count == b.Count && a.All(p => b.TryGetValue(p.Key, out TValue v) && Equals(p.Value, v)));

        /// <summary>The member of currentValue's enum whose number is value; currentValue when none is.</summary>
        public static T TryParseEnum<T>(this int value, T currentValue) where T : struct, Enum
        {
            // IsDefined wants the enum's own underlying type (some enums are byte based); a value
            // that type cannot hold is no member.
            object member = Enum.ToObject(typeof(T), value);
            return Convert.ToInt64(member) == value && Enum.IsDefined(typeof(T), member) ? (T)member : currentValue;
        }

        /// <summary>The member of T whose number is value; default(T) when none is.</summary>
        public static T TryParseEnum<T>(this int value) where T : struct, Enum => value.TryParseEnum(default(T));

        public static T TryParseEnum<T>(this byte value, T currentValue) where T : struct, Enum => ((int)value).TryParseEnum(currentValue);

        /// <summary>bits[0] is the lowest bit of the number (as BitMisc.BitsToInt reads them).</summary>
        public static T TryParseEnum<T>(this bool[] bits) where T : struct, Enum => BitMisc.BitsToInt(bits).TryParseEnum(default(T));

        public static int BitsToInt(this bool[] bits) => BitMisc.BitsToInt(bits);

        /// <summary>Bit idx of an enum's or number's value.</summary>
        public static bool GetBit(this Enum value, int idx) => BitMisc.GetBit(value, idx);

        public static bool GetBit(this int value, int idx) => BitMisc.GetBit(value, idx);

        /// <summary>The bits packed into bytes, bits[0] as the lowest bit of the first byte.</summary>
        public static byte[] ConvertToByteArray(this BitArray bits)
        {
            byte[] bytes = new byte[(bits.Length + 7) / 8];
            bits.CopyTo(bytes, 0);
            return bytes;
        }

        public static string Encrypt(this string plain) => AES256.Encrypt(plain);
    }
}
