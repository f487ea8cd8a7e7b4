using System;
using System.Globalization;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// 列挙体の値を文字列から取得します。
    /// </summary>
    public static class EnumMethod
    {
        /// <summary>
        /// 名前から列挙体の値を取得します。不明な名前は例外となります。
        /// </summary>
        /// <param name="inString">(入力) 値の名前</param>
        /// <returns>(出力) 列挙体の値</returns>
        public static T Parse<T>(string inString) where T : struct, Enum
        {
            return Enum.Parse<T>(inString);
        }

        /// <summary>
        /// 整数の文字列から、列挙体に定義された値を取得します。
        /// </summary>
        /// <param name="inString">(入力) 整数の文字列</param>
        /// <param name="outValue">(出力) 列挙体の値</param>
        /// <returns>(出力) true: 定義された値, false: 整数でない、または定義されていない値</returns>
        public static bool TryParse_Number<T>(string inString, out T outValue) where T : struct, Enum
        {
            outValue = default(T);

            if (!int.TryParse(inString, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number))
            {
                return false;
            }

            T value = (T)Enum.ToObject(typeof(T), number);
            if (!Enum.IsDefined(typeof(T), value))
            {
                return false;
            }

            outValue = value;
            return true;
        }
    }
}
