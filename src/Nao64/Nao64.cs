/*
 * Converts a string to Base64-style text. Each character becomes 8 bits built from two hex digits,
 * the bits are cut into 6-bit groups that index Table, and the output is padded with ！ to a
 * multiple of four symbols. No state is kept between calls.
 */
using System;

namespace System.Security.Cryptography
{
    internal class Nao64
    {
        /// <summary>
        /// Indexed by 6-bit values, so only positions 0 to 63 are ever read.
        /// </summary>
        private static readonly char[] Table = "あイうえおかきくけこさしすせそたちつてといにぬ利友ハひはへほまみむ緒もやゆ奈尊りるれろわをん０１２３４５６７８９＋／ーのねよめふらな".ToCharArray();

        public static string Encode(string str)
        {
            var sBinary = string.Empty;
            foreach (var t in str)
            {
                // Lowercase hex of the character code; its first and second digits become the high
                // and low nibble.
                var tmp = Convert.ToString(Convert.ToInt32(t), 16);
                var low = Convert.ToString(Convert.ToInt32(tmp[1].ToString(), 16), 2);
                var high = Convert.ToString(Convert.ToInt32(tmp[0].ToString(), 16), 2);
                // Left zero-padding makes each nibble exactly four bits, so 'A' (0x41) gives
                // "0100" and "0001". A four-bit result has remainder 0 and is left as is.
                switch (low.Length % 4)
                {
                    case 1:
                        low = "000" + low;
                        break;
                    case 2:
                        low = "00" + low;
                        break;
                    case 3:
                        low = "0" + low;
                        break;
                }
                switch (high.Length % 4)
                {
                    case 1:
                        high = "000" + high;
                        break;
                    case 2:
                        high = "00" + high;
                        break;
                    case 3:
                        high = "0" + high;
                        break;
                }

                sBinary = sBinary + high + low;
            }
            // Zero-fill to a multiple of six bits. "AB" gives 16 bits with remainder 4, so two
            // zeros make groups 010000, 010100 and 001000.
            switch (sBinary.Length % 6)
            {
                case 1:
                    sBinary += "00000";
                    break;
                case 2:
                    sBinary += "0000";
                    break;
                case 3:
                    sBinary += "000";
                    break;
                case 4:
                    sBinary += "00";
                    break;
                case 5:
                    sBinary += "0";
                    break;
            }

            var sResult = string.Empty;

            for (var i = 0; i < sBinary.Length / 6; i++)
            {
                var tmp = "";
                for (var j = 0; j < 6; j++)
                {
                    tmp += sBinary[i * 6 + j];
                }
                var n = Convert.ToInt32(tmp, 2);

                sResult += Table[n];
            }

            // The three symbols from "AB" get one ！, giving four.
            switch (sResult.Length % 4)
            {
                case 1:
                    sResult += @"！！！";
                    break;
                case 2:
                    sResult += @"！！";
                    break;
                case 3:
                    sResult += @"！";
                    break;
            }

            return sResult;
        }
    }
}
