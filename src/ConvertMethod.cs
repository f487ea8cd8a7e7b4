/*
 * Applies literal replacements to a string one key after another, in the dictionary's enumeration
 * order. Each pass runs on the result of the previous one, so text inserted for an earlier key can
 * be replaced again by a later key. Matching is ordinal and can optionally ignore case.
 */
using System;
using System.Collections.Generic;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// 文字列の変換を行います。
    /// </summary>
    public static class ConvertMethod
    {
        /// <summary>
        /// 文字列中の各キーを、その値に置換します。
        /// </summary>
        /// <param name="inString">(入力) 文字列</param>
        /// <param name="inReplaces">(入力) 置換対象文字列をKey、置換する文字列をValueとした辞書</param>
        /// <param name="inIgnoreCase">(入力) true: 大文字小文字を区別しない</param>
        /// <returns>(出力) 置換後の文字列</returns>
        public static string StringReplaceEx(string inString, Dictionary<string, string> inReplaces, bool inIgnoreCase)
        {
            StringComparison comparison = inIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            string result = inString;
            foreach (KeyValuePair<string, string> replace in inReplaces)
            {
                result = result.Replace(replace.Key, replace.Value, comparison);
            }
            return result;
        }
    }
}
