// Stand-in for Microsoft.VisualBasic.dll, which Debian's Mono does not have:
// only the members that the slip page calls.
using System;

namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        ProperCase = 3
    }

    public static class Strings
    {
        public static int Len(object Expression)
        {
            return Convert.ToString(Expression).Length;
        }

        public static string StrConv(string str, VbStrConv Conversion, int LocaleID)
        {
            char[] chars = str.ToLower().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (i == 0 || char.IsWhiteSpace(chars[i - 1]))
                    chars[i] = char.ToUpper(chars[i]);
            }
            return new string(chars);
        }
    }

    public static class Information
    {
        public static bool IsNothing(object Expression)
        {
            return Expression == null;
        }

        public static bool IsDBNull(object Expression)
        {
            return Expression is DBNull;
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        public static string ToString(object Value)
        {
            return Convert.ToString(Value);
        }
    }
}
