/*
 * Cuts substrings out of a string by locating delimiter characters or strings with IndexOf and
 * LastIndexOf, with no shared state between methods. The separate and StringAfterLast methods
 * return the input unchanged when the delimiter is absent. The between methods expect their
 * delimiters to be present and in order; otherwise Substring can receive a negative start or
 * length and throw ArgumentOutOfRangeException.
 */
using System;
using System.Linq;

namespace VRPGText
{
    public static class StringHelper
    {
        public static string separateSlash(string object_)
        {
            if (object_.Contains(@"\")) return object_.Substring(object_.LastIndexOf('\\') + 1, object_.Length - object_.LastIndexOf('\\') - 1);
            else return object_;
        }

        public static string separateFromFirst(string object_, char sign)
        {
            // Uses the last occurrence, just like StringAfterLast: "a.b.c" with '.' gives "c".
            if(object_.Contains(sign)) return object_.Substring(object_.LastIndexOf(sign) + 1, object_.Length - object_.LastIndexOf(sign) - 1);
            else return object_;

        }

        public static string separateFromLast(string object_, char sign)
        {
            // Keeps everything before the last sign: "a/b/c" with '/' gives "a/b".
            if (object_.Contains(sign)) return object_.Substring(0, object_.LastIndexOf(sign));
            else return object_;

        }
        // + 1 to show after sign
        public static string StringAfterLast(string object_, char sign)
        {
            if (object_.Contains(sign)) return object_.Substring(object_.LastIndexOf(sign) + 1, object_.Length - object_.LastIndexOf(sign) - 1);
            else return object_;
        }

        public static string separateMimeType(string object_)
        {
            // Drops the last dot and all that follows: "map.level.txt" gives "map.level".
            if (object_.Contains(@".")) return object_.Substring(0, object_.LastIndexOf("."));
            else return object_;
        }

        public static string betweenLastTwoSigns(string source, char sign, char sign2)
        {
            int foundstring = 0;
            int foundfirstlastsign = 0;
            int foundsecondlastsign = 0;

            foundstring = 0;
            // Scans the whole string, keeping the index of the last sign and of the last sign2; a
            // character that never appears leaves its index at 0.
            while (foundstring < source.Length)
            {
                if (source[foundstring] == sign)
                {
                    foundfirstlastsign = foundstring;
                }

                if (source[foundstring] == sign2)
                {
                    foundsecondlastsign = foundstring;
                }
                ++foundstring;
            }
            // For "a(b)c(d)" with '(' and ')', the last '(' is at 5 and the last ')' at 7, so
            // Substring(6, 1) gives "d"; if sign2 comes before sign, the length is negative and
            // Substring throws.
            return source.Substring(foundfirstlastsign + 1, foundsecondlastsign - foundfirstlastsign - 1);
        }

        public static string betweenTwoSigns(string source, char sign)
        {
            // Takes the text from the first to the last occurrence of the sign: "'ab'" with '\''
            // gives Substring(1, 2) = "ab".
            return source.Substring(source.IndexOf(sign) + 1, source.LastIndexOf(sign) - 1 - (source.IndexOf(sign)));
        }

        public static string betweenTwoSigns(string source, char sign1, char sign2)
        {
            return source.Substring(source.IndexOf(sign1) + 1, source.LastIndexOf(sign2) - 1 - (source.IndexOf(sign1)));
        }

        public static string betweenTwoFirstSigns(string source, char sign1, char sign2)
        {
            // Uses the first occurrence of both signs, so "(a)(b)" with '(' and ')' gives "a",
            // whereas betweenTwoSigns with the same signs gives "a)(b".
            return source.Substring(source.IndexOf(sign1) + 1, source.IndexOf(sign2) - 1 - (source.IndexOf(sign1)));
        }

        public static string betweenTwoStringsLast(string source, string string1, string string2)
        {
            // For "<b>x</b>" with "<b>" and "</b>", the start is 0 + 3 = 3 and the last "</b>" is
            // at 4, so the length is 1 and the result is "x".
            return source.Substring(source.IndexOf(string1) + string1.Length, source.LastIndexOf(string2) - (source.IndexOf(string1) + string1.Length));
        }

        public static string betweenTwoStringsFirst(string source, string string1, string string2)
        {
            return source.Substring(source.IndexOf(string1) + string1.Length, source.IndexOf(string2) - (source.IndexOf(string1) + string1.Length ));
        }
    }
}
