using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// The members of an enum type, and names read back to members.
    /// </summary>
    internal static class EnumValues
    {
        public static T[] GetValues<T>() where T : struct, Enum
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToArray();
        }

        public static T Parse<T>(string name) where T : struct, Enum
        {
            return (T)Enum.Parse(typeof(T), name);
        }
    }
}
