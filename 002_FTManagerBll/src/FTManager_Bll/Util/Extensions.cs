using System;

namespace FTManager_Bll.Util
{
    public static class Extensions
    {
        /// <summary>The member of currentValue's enum whose number is value; currentValue when none is.</summary>
        public static T TryParseEnum<T>(this int value, T currentValue) where T : struct, Enum
        {
            return Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : currentValue;
        }
    }
}
