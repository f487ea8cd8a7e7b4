/*
 * Holds one line as an array of string fields, built either empty with a fixed count or by
 * splitting text. Plain splitting cuts at every comma, while CSV splitting walks the characters
 * with a quote state so quoted fields may contain commas and doubled quotes. Output is either a
 * plain comma join or a form that quotes every field, and the CSV splitter reads that quoted form
 * back to the same fields. INIStore writes record parameters with the quoted form and reads them
 * with the CSV splitter.
 */
using System.Collections.Generic;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// カンマ区切りの1行を、フィールドの並びとして扱います。
    /// </summary>
    public class CSV
    {
        /// <summary>
        /// 文字列の区切り方
        /// </summary>
        public enum StringStyle
        {
            /// <summary>
            /// すべてのカンマで区切り、引用符を扱わない
            /// </summary>
            Plain,

            /// <summary>
            /// カンマで区切り、ダブルクォートで囲まれたフィールド中のカンマは区切りとしない(""は"を表す)
            /// </summary>
            CSV,
        }

        /// <summary>
        /// フィールド
        /// </summary>
        private string[] m_Items;

        /// <summary>
        /// 指定した数の空のフィールドを作成します。
        /// </summary>
        /// <param name="inCount">(入力) フィールド数</param>
        public CSV(int inCount)
        {
            this.m_Items = new string[inCount];
            for (int i = 0; i < inCount; i++)
            {
                // Fields start as empty strings rather than null, so joins and the indexer give ""
                // for fields that were never set.
                this.m_Items[i] = string.Empty;
            }
        }

        /// <summary>
        /// 文字列を区切り、フィールドを作成します。
        /// </summary>
        /// <param name="inString">(入力) 1行の文字列</param>
        /// <param name="inStyle">(入力) 区切り方</param>
        public CSV(string inString, CSV.StringStyle inStyle)
        {
            if (inStyle == CSV.StringStyle.Plain)
            {
                // No quote handling is done here, so a,"b,c" gives the three fields a, "b and c".
                this.m_Items = inString.Split(',');
            }
            else
            {
                this.m_Items = doSplitCSV(inString);
            }
        }

        /// <summary>
        /// フィールドを取得、設定します。
        /// </summary>
        public string this[int inIndex]
        {
            get { return this.m_Items[inIndex]; }
            set { this.m_Items[inIndex] = value; }
        }

        /// <summary>
        /// フィールドの配列を取得します。
        /// </summary>
        public string[] Items
        {
            // Returns the internal array itself, so changes made to it change this CSV.
            get { return this.m_Items; }
        }

        /// <summary>
        /// フィールドをカンマで連結した文字列を取得します。
        /// </summary>
        public string Plain
        {
            get { return string.Join(",", this.m_Items); }
        }

        /// <summary>
        /// すべてのフィールドをダブルクォートで囲み(中の"は""とし)、カンマで連結した文字列を取得します。
        /// </summary>
        public string CSVString
        {
            get
            {
                string[] quoted = new string[this.m_Items.Length];
                for (int i = 0; i < quoted.Length; i++)
                {
                    // A null field is written as "", and a field a"b becomes "a""b".
                    quoted[i] = "\"" + (this.m_Items[i] ?? string.Empty).Replace("\"", "\"\"") + "\"";
                }
                return string.Join(",", quoted);
            }
        }

        /// <summary>
        /// CSV形式の1行をフィールドに区切ります。
        /// </summary>
        private static string[] doSplitCSV(string inString)
        {
            List<string> items = new List<string>();
            StringBuilder field = new StringBuilder();
            // True between an opening quote and its closing quote; commas seen in this state
            // belong to the field.
            bool inQuotes = false;

            for (int i = 0; i < inString.Length; i++)
            {
                char c = inString[i];
                if (inQuotes)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i + 1 < inString.Length && inString[i + 1] == '"')
                    {
                        // 連続したダブルクォートは1つのダブルクォート
                        field.Append('"');
                        // Skips the second quote of the pair, so "" inside quotes adds a single
                        // quote to the field.
                        i++;
                    }
                    else
                    {
                        // A lone quote only ends quoting, and characters after it up to the next
                        // comma are still appended, so "ab"c reads as abc.
                        inQuotes = false;
                    }
                }
                else if (c == ',')
                {
                    items.Add(field.ToString());
                    field.Clear();
                }
                else if (c == '"' && field.Length == 0)
                {
                    // A quote starts quoting only as the first character of a field; elsewhere, as
                    // in ab"c, it is kept as a literal character.
                    inQuotes = true;
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field has no trailing comma, so it is added after the loop; an empty string
            // therefore gives one empty field, and "a," gives two fields.
            items.Add(field.ToString());

            return items.ToArray();
        }
    }
}
