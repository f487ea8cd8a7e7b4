/*
 * Checks that a string is an IPv4 address in dotted decimal form. A regular expression requires
 * four groups of one to three digits, and each group is then parsed and compared with 255. Null is
 * treated as an empty string and rejected.
 */
using System.Text.RegularExpressions;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// IPアドレスを扱います。
    /// </summary>
    public static class IPEnvironments
    {
        /// <summary>
        /// ドット区切りの4つの10進数
        /// </summary>
        private static readonly Regex s_IPv4 = new Regex(@"^([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})$");

        /// <summary>
        /// IPv4アドレスの形式(0から255までの4つの10進数をドットで区切ったもの)かどうかを確認します。
        /// </summary>
        /// <param name="inIPAddress">(入力) IPアドレス</param>
        /// <returns>(出力) true: 正しい形式, false: 不正な形式</returns>
        public static bool CheckIP(string inIPAddress)
        {
            Match match = s_IPv4.Match(inIPAddress ?? string.Empty);
            if (!match.Success)
            {
                return false;
            }

            for (int i = 1; i <= 4; i++)
            {
                if (int.Parse(match.Groups[i].Value) > 255)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
