/*
 * Holds the auto-CD and date-limitation settings for one billing attribute type, and converts them
 * to and from a nine-field plain CSV line. One constructor gives the defaults for a type, and the
 * other rebuilds an instance from a line produced by the CSVString getter. Fields are matched by
 * position, so the getter and the setter must keep the same order. Every property has a private
 * setter, so an instance is only set during construction.
 */
namespace lorrevia.com.Bridge.Common
{
    public class INIBillingAttribute
    {
        //--------------------
        // プロパティ(CSV)
        //--------------------

        /// <summary>
        /// この使用権の属性を取得します。
        /// </summary>
        public BillingAttributeTypeCode BillingAttributeType { get; private set; }

        /// <summary>
        /// このシリアルNo.により自動CD発行を許可しているかどうかを示す値を取得します。
        /// </summary>
        /// このプロパティはCSVに対し、「string型」で保持されます。
        public bool AllowAutoCD { get; private set; }
        /// <summary>
        /// このシリアルNo.により自動CD作成する際、自動CDに付加される文字列の接頭辞を取得します。
        /// </summary>
        public string AutoCD_Prefix { get; private set; }

        /// <summary>
        /// このシリアルNo.により試用期間中に自動CD作成する際、自動CDに付加される文字列の接頭辞を取得します。
        /// </summary>
        public string AutoCD_Prefix_Trial { get; private set; }

        /// <summary>
        /// CD作成可能な年月日を、月初日で制限しているかどうかを示す値を取得します。
        /// </summary>
        /// このプロパティはCSVに対し、「string型」で保持されます。
        /// 月初日に制限する場合にはtrueとなります。
        public bool DateLimitation_1st { get; private set; }

        /// <summary>
        /// 試用期間中に限り、CD作成可能な年月日を、月初日で制限しているかどうかを示す値を取得します。
        /// </summary>
        /// このプロパティはCSVに対し、「string型」で保持されます。
        /// 月初日に制限する場合にはtrueとなります。
        public bool DateLimitation_1st_Trial { get; private set; }

        /// <summary>
        /// ＣＤ作成可能な年月日を、月末日で制限しているかどうかを示す値を取得します。
        /// </summary>
        /// このプロパティはCSVに対し、「string型」で保持されます。
        /// 月末日に制限する場合にはtrueとなります。
        public bool DateLimitation_Last { get; private set; }

        /// <summary>
        /// 試用期間中に限り、ＣＤ作成可能な年月日を、月末日で制限しているかどうかを示す値を取得します。
        /// </summary>
        /// このプロパティはCSVに対し、「string型」で保持されます。
        /// 月末日に制限する場合にはtrueとなります。
        public bool DateLimitation_Last_Trial { get; private set; }

        /// <summary>
        /// この使用権の判断で利用できる試用期間の日数を取得します。
        /// </summary>
        public int TrialDays { get; private set; } // -1:トライアル無し

        //--------------------
        // コンストラク
        //--------------------

        public INIBillingAttribute(BillingAttributeTypeCode inBillingAttributeType)
        {
            this.BillingAttributeType = inBillingAttributeType;
            this.AllowAutoCD = false;
            this.AutoCD_Prefix = string.Empty;
            this.AutoCD_Prefix_Trial = string.Empty;
            this.DateLimitation_1st = false;
            this.DateLimitation_1st_Trial = false;
            this.DateLimitation_Last = false;
            this.DateLimitation_Last_Trial = false;
            // With these defaults a fresh instance serialises as the type name, False, two empty
            // prefixes, four False values and -1.
            this.TrialDays = -1;
        }
        public INIBillingAttribute(string inCSVString)
        {
            // The string must carry the nine fields in the getter's order; text that bool.Parse or
            // int.Parse cannot read makes this constructor throw a FormatException.
            this.CSVString = inCSVString;
        }

        //--------------------
        // プロパティ(プログラム内)
        //--------------------

        /// <summary>
        /// この属性をCSV形式の文字列で取得します。
        /// </summary>
        public string CSVString
        {
            get
            {
                // Nine slots, one per property; indexes 0 to 8 here must line up with the ones the
                // setter reads.
                var csv = new CSV(9);

                // The enum is written as its name, which the setter turns back into a value
                // through EnumMethod.Parse.
                csv[0] = this.BillingAttributeType.ToString();
                // bool.ToString gives "True" or "False", which bool.Parse in the setter accepts.
                csv[1] = this.AllowAutoCD.ToString();
                csv[2] = this.AutoCD_Prefix;
                csv[3] = this.AutoCD_Prefix_Trial;
                csv[4] = this.DateLimitation_1st.ToString();
                csv[5] = this.DateLimitation_1st_Trial.ToString();
                csv[6] = this.DateLimitation_Last.ToString();
                csv[7] = this.DateLimitation_Last_Trial.ToString();
                csv[8] = this.TrialDays.ToString();

                return csv.Plain;
            }
            private set
            {
                // The line is read as plain-style CSV, and only indexes 0 to 8 are read, so fields
                // after the ninth are not used.
                var csv = new CSV(value, CSV.StringStyle.Plain);

                this.BillingAttributeType = EnumMethod.Parse<BillingAttributeTypeCode>(csv[0]);
                this.AllowAutoCD = bool.Parse(csv[1]);
                this.AutoCD_Prefix = csv[2];
                this.AutoCD_Prefix_Trial = csv[3];
                this.DateLimitation_1st = bool.Parse(csv[4]);
                this.DateLimitation_1st_Trial = bool.Parse(csv[5]);
                this.DateLimitation_Last = bool.Parse(csv[6]);
                this.DateLimitation_Last_Trial = bool.Parse(csv[7]);
                // The value is parsed as a signed int, so a written "-1" comes back as -1.
                this.TrialDays = int.Parse(csv[8]);
            }
        }
    }
}
