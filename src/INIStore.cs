/*
 * Reads and writes a keyword-and-parameter store kept as a text file under the program's base
 * folder. The constructor builds the file path and parses the file into an ordered list of
 * records. Refresh rereads the file and parses it again only when its text differs from the last
 * text loaded, which includes the file appearing or disappearing. Records are written as
 * "keyword=" followed by their parameters in quoted CSV form, and are read back by splitting at
 * the first "=" and parsing the rest as CSV. Looking up a missing keyword adds an empty record,
 * which exists only in memory until Save writes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// アプリケーション名、オーナID、ストア名ごとの設定ストアを表します。
    /// ストアはプログラムの基準フォルダ配下の INIStore/アプリケーション名/オーナID/ストア名.ini に、
    /// 1行1レコード「キーワード=パラメータ(CSV形式)」のUTF-8テキストとして保存されます。
    /// </summary>
    public class INIStore
    {
        /// <summary>
        /// ストアのフォルダ名
        /// </summary>
        private const string c_RootFolderName = "INIStore";

        /// <summary>
        /// ストアファイルの拡張子
        /// </summary>
        private const string c_Extension = ".ini";

        /// <summary>
        /// キーワードとパラメータの区切り
        /// </summary>
        private const char c_Separator = '=';

        /// <summary>
        /// 文字コード(BOM無しUTF-8)
        /// </summary>
        private static readonly Encoding s_Encoding = new UTF8Encoding(false);

        /// <summary>
        /// アプリケーション名
        /// </summary>
        private string m_AppName;

        /// <summary>
        /// ストア名
        /// </summary>
        private string m_StoreName;

        /// <summary>
        /// ストアファイルのパス
        /// </summary>
        private string m_FilePath;

        /// <summary>
        /// 最後に読み込んだファイルの内容(ファイルが無い場合はnull)
        /// </summary>
        private string m_LoadedText;

        /// <summary>
        /// レコード(ファイル内の順)
        /// </summary>
        private List<INIRecord> m_INIRecords;

        /// <summary>
        /// ストアを開き、レコードを読み込みます。
        /// </summary>
        /// <param name="inAppName">(入力) アプリケーション名</param>
        /// <param name="inOwnerID">(入力) オーナID</param>
        /// <param name="inStoreName">(入力) ストア名</param>
        /// <param name="inFlag1">(入力) 呼出元はすべてfalseを渡す(意味を持たない)</param>
        /// <param name="inFlag2">(入力) 呼出元はすべてfalseを渡す(意味を持たない)</param>
        public INIStore(string inAppName, string inOwnerID, string inStoreName, bool inFlag1, bool inFlag2)
        {
            this.m_AppName = inAppName;
            this.m_StoreName = inStoreName;
            this.m_FilePath = doGetFilePath(inAppName, inOwnerID, inStoreName);
            // A missing file is not an error; the store starts with no records and StoreCDNotFound
            // set to true.
            this.doRead(doReadText(this.m_FilePath));
        }

        /// <summary>
        /// 読み込んだ時点でストアのファイルが無かったかどうかを取得します。
        /// </summary>
        public bool StoreCDNotFound { get; private set; }

        /// <summary>
        /// キーワードの最初のレコードを取得します。無い場合はパラメータの無いレコードを追加して返します。
        /// </summary>
        /// <param name="inKeyword">(入力) キーワード</param>
        public INIRecord this[string inKeyword]
        {
            get
            {
                // Keyword matching is ordinal and case-sensitive, and when the file holds the same
                // keyword twice, only the first record is returned.
                foreach (INIRecord record in this.m_INIRecords)
                {
                    if (record.Keyword == inKeyword)
                    {
                        return record;
                    }
                }

                // The added record has no parameters, so the INIRecord getters fill it with their
                // default, and INIRecordStrings then writes it as "keyword=" followed by that
                // default.
                INIRecord newRecord = new INIRecord(inKeyword, new string[0]);
                this.m_INIRecords.Add(newRecord);
                return newRecord;
            }
        }

        /// <summary>
        /// レコードをファイル内の順に取得します。
        /// </summary>
        public INIRecord[] INIRecords
        {
            // Returns a copy of the list, so adding to the array adds no record, but the records
            // in it are the same objects the store holds.
            get { return this.m_INIRecords.ToArray(); }
        }

        /// <summary>
        /// 各レコードを1行の文字列として取得します。
        /// </summary>
        public string[] INIRecordStrings
        {
            get
            {
                string[] lines = new string[this.m_INIRecords.Count];
                for (int i = 0; i < lines.Length; i++)
                {
                    INIRecord record = this.m_INIRecords[i];
                    // A record with no parameters becomes just "keyword=", which doRead reads back
                    // as a record with no parameters.
                    lines[i] = record.Keyword + c_Separator;
                    if (record.Params.Length > 0)
                    {
                        CSV csv = new CSV(record.Params.Length);
                        for (int j = 0; j < record.Params.Length; j++)
                        {
                            csv[j] = record.Params[j];
                        }
                        // Every parameter is quoted, so the parameters a and b,c are written as
                        // "a","b,c", and commas and quotes inside parameters survive the round
                        // trip.
                        lines[i] += csv.CSVString;
                    }
                }
                return lines;
            }
        }

        /// <summary>
        /// レコードを、同じアプリケーション名、ストア名の、指定したオーナのストアに保存します。
        /// </summary>
        /// <param name="inOwnerCD">(入力) オーナCD</param>
        public void Save(string inOwnerCD)
        {
            // The owner CD is trimmed and uppercased, so " abc " is saved under ABC. The write
            // goes to that owner's file and leaves this instance's path and loaded text unchanged.
            doWrite(doGetFilePath(this.m_AppName, Code_OwnerCD.GetID(inOwnerCD), this.m_StoreName), this.INIRecordStrings);
        }

        /// <summary>
        /// 指定した行を、このストアのファイルとして保存します。
        /// </summary>
        /// <param name="inINIStrings">(入力) 1行1レコードの文字列</param>
        public void Save_INIStrings(string[] inINIStrings)
        {
            // The lines are written as given, without parsing, and the records in memory stay as
            // they are until Refresh rereads the file.
            doWrite(this.m_FilePath, inINIStrings);
        }

        /// <summary>
        /// ファイルの内容が最後に読み込んだときから変わっている場合(変更、作成、削除)、再度読み込みます。
        /// </summary>
        /// <returns>(出力) true: 再度読み込んだ, false: 変わっていない</returns>
        public bool Refresh()
        {
            string text = doReadText(this.m_FilePath);
            // A null text stands for a missing file, so a deletion, or a creation where no file
            // existed, also counts as a change.
            if (text == this.m_LoadedText)
            {
                return false;
            }

            this.doRead(text);
            return true;
        }

        /// <summary>
        /// ストアファイルのパスを取得します。
        /// </summary>
        private static string doGetFilePath(string inAppName, string inOwnerID, string inStoreName)
        {
            // The owner ID is used exactly as passed; Save normalizes its owner CD before calling
            // this method.
            return Path.Combine(AppContext.BaseDirectory, c_RootFolderName, inAppName, inOwnerID, inStoreName + c_Extension);
        }

        /// <summary>
        /// ファイルの内容を読み込みます。ファイルが無い場合はnullを返します。
        /// </summary>
        private static string doReadText(string inFilePath)
        {
            if (!File.Exists(inFilePath))
            {
                return null;
            }

            // The whole text is kept so that Refresh can compare it with the next read.
            return File.ReadAllText(inFilePath, s_Encoding);
        }

        /// <summary>
        /// 行をファイルに書き込みます。フォルダが無い場合は作成します。
        /// </summary>
        private static void doWrite(string inFilePath, string[] inLines)
        {
            // Missing folders are created first, because File.WriteAllLines does not create them;
            // an existing file is overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(inFilePath));
            File.WriteAllLines(inFilePath, inLines, s_Encoding);
        }

        /// <summary>
        /// ファイルの内容からレコードを作成します。
        /// </summary>
        private void doRead(string inText)
        {
            this.m_LoadedText = inText;
            // Set on every read, so a later Refresh that finds the file clears it again.
            this.StoreCDNotFound = (inText == null);
            // The list is replaced rather than cleared, so arrays returned earlier by INIRecords
            // keep the old records.
            this.m_INIRecords = new List<INIRecord>();

            if (inText == null)
            {
                return;
            }

            // Splitting on \n and trimming a trailing \r lets CRLF and LF files parse the same
            // way; blank and whitespace-only lines are dropped.
            foreach (string rawLine in inText.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r');
                if (string.IsNullOrWhiteSpace(line))
                {
                    continue;
                }

                // Only the first = separates, so in A=x=y the keyword is A and the parameter text
                // is x=y.
                int index = line.IndexOf(c_Separator);
                if (index < 0)
                {
                    // A line without = becomes a keyword with no parameters.
                    this.m_INIRecords.Add(new INIRecord(line, new string[0]));
                    continue;
                }

                string paramsText = line.Substring(index + 1);
                // Empty parameter text means no parameters, while "" gives one empty parameter, so
                // K= and K="" differ.
                string[] parameters = (paramsText.Length == 0) ? new string[0] : new CSV(paramsText, CSV.StringStyle.CSV).Items;
                // Neither the keyword nor the parameters are trimmed, so "A =1" has the keyword "A
                // ".
                this.m_INIRecords.Add(new INIRecord(line.Substring(0, index), parameters));
            }
        }
    }
}
