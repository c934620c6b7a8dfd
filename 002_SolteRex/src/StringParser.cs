/*
 * Parses unsigned decimal numbers from strings or single characters, plus a thin wrapper over
 * Enum.TryParse.
 */
namespace SolteRex
{
    public static class StringParser
    {
        public static bool TryParse(string source, out uint value)
        {
            if (source == null)
            {
                value = 0;
                return false;
            }
            else
            {
                return TryParse(source, 0, source.Length, out value);
            }
        }

        /// <summary>
        /// Digits accumulate left to right as value * 10 + digit, with no sign, whitespace or
        /// overflow check. In an unchecked context "4294967296" wraps to 0 and still returns true,
        /// and a zero length returns true with 0.
        /// </summary>
        public static bool TryParse(string source, int begin, int length, out uint value)
        {
            value = 0;
            if (source == null || source.Length < (begin + length))
            {
                return false;
            }
            uint res;
            for (var index = 0; index < length; index++)
            {
                if (!TryParse(source[begin + index], out res))
                {
                    value = 0;
                    return false;
                }
                else
                {
                    value = (value * 10) + res;
                }
            }
            return true;
        }

        public static bool TryParse(char source, out uint value)
        {
            // The unsigned subtraction wraps characters below '0' to huge values, so one
            // comparison rejects both sides: ' ' gives 4294967280 and 'a' gives 49.
            value = (uint)source - (uint)'0';
            if (value > 9)
            {
                value = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses an enum member name (or number); ignoreCase as Enum.TryParse takes it.
        /// </summary>
        public static bool TryParseEnum<E>(string source, out E value, bool ignoreCase) where E : struct
        {
            return System.Enum.TryParse(source, ignoreCase, out value);
        }
    }
}
