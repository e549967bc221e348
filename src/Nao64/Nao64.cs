using System;

namespace System.Security.Cryptography
{
    internal class Nao64
    {
        private static readonly char[] Table = "あイうえおかきくけこさしすせそたちつてといにぬ利友ハひはへほまみむ緒もやゆ奈尊りるれろわをん０１２３４５６７８９＋／ーのねよめふらな".ToCharArray();

        public static string Encode(string str)
        {
            var sBinary = string.Empty;
            foreach (var t in str)
            {
                var tmp = Convert.ToString(Convert.ToInt32(t), 16);
                var h = Convert.ToString(Convert.ToInt32(tmp[1].ToString(), 16), 2);
                var l = Convert.ToString(Convert.ToInt32(tmp[0].ToString(), 16), 2);
                switch (h.Length % 4)
                {
                    case 1:
                        h = "000" + h;
                        break;
                    case 2:
                        h = "00" + h;
                        break;
                    case 3:
                        h = "0" + h;
                        break;
                }
                switch (l.Length % 4)
                {
                    case 1:
                        l = "000" + l;
                        break;
                    case 2:
                        l = "00" + l;
                        break;
                    case 3:
                        l = "0" + l;
                        break;
                }

                sBinary = sBinary + l + h;
            }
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
