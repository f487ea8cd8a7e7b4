/*
 * Stores a date and time as a UTC DateTime, built either from a DateTime or from a digit string of
 * one of three lengths. Strings are read as UTC unless the caller asks for local time, in which
 * case they are converted to UTC. Output is either the fourteen-digit UTC form or the eight-digit
 * local date. Because ToString writes a format that the string constructor accepts, INIRecord can
 * store a default with ToString and read it back.
 */
using System;
using System.Globalization;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// UTCで保持する日時を表します。
    /// </summary>
    public class UTCDateTime
    {
        /// <summary>
        /// 文字列から読み込める形式
        /// </summary>
        private static readonly string[] s_Formats = new string[] { "yyyyMMdd", "yyyyMMddHHmm", "yyyyMMddHHmmss" };

        /// <summary>
        /// 文字列に出力する形式
        /// </summary>
        private const string c_Format = "yyyyMMddHHmmss";

        /// <summary>
        /// 日付の形式
        /// </summary>
        private const string c_DateFormat = "yyyyMMdd";

        /// <summary>
        /// UTCの日時
        /// </summary>
        private DateTime m_DateTime;

        /// <summary>
        /// DateTimeから作成します。ローカル時刻はUTCに変換し、それ以外はUTCとして扱います。
        /// </summary>
        /// <param name="inDateTime">(入力) 日時</param>
        public UTCDateTime(DateTime inDateTime)
        {
            if (inDateTime.Kind == DateTimeKind.Local)
            {
                // Only Local values are shifted; Unspecified and Utc values are relabeled as UTC
                // with the clock time unchanged, so an Unspecified 09:00 stays 09:00.
                this.m_DateTime = inDateTime.ToUniversalTime();
            }
            else
            {
                this.m_DateTime = DateTime.SpecifyKind(inDateTime, DateTimeKind.Utc);
            }
        }

        /// <summary>
        /// "yyyyMMdd"、"yyyyMMddHHmm"、"yyyyMMddHHmmss"形式のUTCの文字列から作成します。
        /// </summary>
        /// <param name="inString">(入力) 日時の文字列</param>
        public UTCDateTime(string inString)
            : this(inString, false)
        {
        }

        /// <summary>
        /// "yyyyMMdd"、"yyyyMMddHHmm"、"yyyyMMddHHmmss"形式の文字列から作成します。
        /// </summary>
        /// <param name="inString">(入力) 日時の文字列</param>
        /// <param name="inIsLocal">(入力) true: ローカル時刻として読み込み、UTCに変換する, false: UTCとして読み込む</param>
        public UTCDateTime(string inString, bool inIsLocal)
        {
            // AdjustToUniversal makes the result UTC in both cases; with AssumeLocal, 202601010900
            // read in a UTC+9 zone becomes 2026-01-01 00:00 UTC.
            DateTimeStyles styles = DateTimeStyles.AdjustToUniversal | (inIsLocal ? DateTimeStyles.AssumeLocal : DateTimeStyles.AssumeUniversal);
            // Only 8, 12 or 14 digits in these layouts are accepted, and any other text throws
            // FormatException.
            this.m_DateTime = DateTime.ParseExact(inString, s_Formats, CultureInfo.InvariantCulture, styles);
        }

        /// <summary>
        /// UTCの日時を取得します。
        /// </summary>
        public DateTime DateTime
        {
            get { return this.m_DateTime; }
        }

        /// <summary>
        /// ローカル時刻の日付を"yyyyMMdd"形式で取得します。
        /// </summary>
        public string SaveLocalDate
        {
            // The value is converted to local time before formatting, so 2025-12-31 20:00 UTC
            // gives 20260101 in a UTC+9 zone.
            get { return this.m_DateTime.ToLocalTime().ToString(c_DateFormat, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// UTCの日時を"yyyyMMddHHmmss"形式で取得します。
        /// </summary>
        public override string ToString()
        {
            return this.m_DateTime.ToString(c_Format, CultureInfo.InvariantCulture);
        }
    }
}
