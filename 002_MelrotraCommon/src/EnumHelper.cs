/*
 * Converts a string to the enum member with that exact, case-sensitive name, throwing on unknown
 * names.
 */
using System;

namespace Melrotra.Common
{
    public static class EnumHelper
    {
        public static T StringToEnum<T>(this string inputString)
        {
            return (T)Enum.Parse((typeof(T)), inputString);
        }
    }
}
