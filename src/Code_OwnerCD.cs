using System.Globalization;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// オーナCDを扱います。
    /// </summary>
    public static class Code_OwnerCD
    {
        /// <summary>
        /// オーナのストアを保存するIDを取得します。前後の空白を除き、大文字にしたオーナCDです。
        /// </summary>
        /// <param name="inOwnerCD">(入力) オーナCD</param>
        /// <returns>(出力) オーナID</returns>
        public static string GetID(string inOwnerCD)
        {
            return inOwnerCD.Trim().ToUpper(CultureInfo.InvariantCulture);
        }
    }
}
