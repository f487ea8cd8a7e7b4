using System;
using System.Globalization;
using lorrevia.com.UCS.Common;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// INIストアの1レコード(キーワードとパラメータの並び)を表します。
    /// </summary>
    public class INIRecord
    {
        /// <summary>
        /// キーワード
        /// </summary>
        public string Keyword { get; private set; }

        /// <summary>
        /// パラメータ(無い場合は空の配列)
        /// </summary>
        public string[] Params { get; private set; }

        /// <summary>
        /// キーワードとパラメータからレコードを作成します。
        /// </summary>
        /// <param name="inKeyword">(入力) キーワード</param>
        /// <param name="inParams">(入力) パラメータ</param>
        internal INIRecord(string inKeyword, string[] inParams)
        {
            this.Keyword = inKeyword;
            this.Params = inParams;
        }

        /// <summary>
        /// 最初のパラメータをboolとして取得します。パラメータが無い場合は既定値を保持して返します。
        /// </summary>
        /// <param name="inDefault">(入力) 既定値</param>
        /// <returns>(出力) 値</returns>
        public bool GetBoolSingleValue(bool inDefault)
        {
            return bool.Parse(doGetSingleValue(inDefault.ToString()));
        }

        /// <summary>
        /// 最初のパラメータをintとして取得します。パラメータが無い場合は既定値を保持して返します。
        /// </summary>
        /// <param name="inDefault">(入力) 既定値</param>
        /// <returns>(出力) 値</returns>
        public int GetIntSingleValue(int inDefault)
        {
            return int.Parse(doGetSingleValue(inDefault.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 最初のパラメータを文字列として取得します。パラメータが無い場合は既定値を保持して返します。
        /// </summary>
        /// <param name="inDefault">(入力) 既定値</param>
        /// <returns>(出力) 値</returns>
        public string GetStringSingleValue(string inDefault)
        {
            return doGetSingleValue(inDefault);
        }

        /// <summary>
        /// 最初のパラメータを日時(UTC)として取得します。パラメータが無い場合は既定値を保持して返します。
        /// </summary>
        /// <param name="inDefault">(入力) 既定値</param>
        /// <returns>(出力) 値</returns>
        public UTCDateTime GetUTCDateTimeSingleValue(UTCDateTime inDefault)
        {
            return new UTCDateTime(doGetSingleValue(inDefault.ToString()));
        }

        /// <summary>
        /// パラメータを1行ずつとした複数行の文字列を取得します。パラメータが無い場合は既定値を行ごとに保持して返します。
        /// </summary>
        /// <param name="inDefault">(入力) 既定値</param>
        /// <returns>(出力) 値</returns>
        public string GetStringMultiLineValue(string inDefault)
        {
            if (this.Params.Length == 0)
            {
                this.Params = inDefault.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            }

            return string.Join(Environment.NewLine, this.Params);
        }

        /// <summary>
        /// 最初のパラメータを取得します。パラメータが無い場合は既定値を唯一のパラメータとします。
        /// </summary>
        private string doGetSingleValue(string inDefault)
        {
            if (this.Params.Length == 0)
            {
                this.Params = new string[] { inDefault };
            }

            return this.Params[0];
        }
    }
}
