/*
 * Builds a read-only set of DTS extension price limits from one comma-separated line. The internal
 * constructor reads the eight leading fields in fixed order: the extension type, the price, then
 * the host count, the count and the size in GB for upload and then for download. It throws a
 * UserException naming the first bad field, together with the whole input. Every numeric field
 * goes through doIntTryParse, so each must be a whole number of at least 1. The byte-size
 * properties compute their values from the GB fields on each read.
 */
namespace lorrevia.com.Bridge.Common {
    public class INICentralValues_DTS_Extention_Price {

        /// <summary>
        /// Set only in the constructor; the public properties expose these values read-only.
        /// </summary>
        private INICentralValues_DTS_Extention_Price.ExtensionTypeCode m_ExtensionType;
        private int m_Price;
        private int m_MaximumUploadHostCount;
        private int m_MaximumUploadCount;
        private int m_MaximumUploadSizeGB;
        private int m_MaximumDownloadHostCount;
        private int m_MaximumDownloadCount;
        private int m_MaximumDownloadSizeGB;

        public INICentralValues_DTS_Extention_Price.ExtensionTypeCode ExtensionType { get { return this.m_ExtensionType; } }
        public int Price { get { return this.m_Price; } }
        public int MaximumUploadHostCount { get { return this.m_MaximumUploadHostCount; } }
        public int MaximumUploadCount { get { return this.m_MaximumUploadCount; } }
        public int MaximumUploadSizeGB { get { return this.m_MaximumUploadSizeGB; } }
        /// <summary>
        /// The size in bytes: multiplies by 1024 three times, so 2 gives 2 * 1024 * 1024 * 1024 =
        /// 2147483648; widening to long first keeps large values from overflowing int.
        /// </summary>
        public long MaximumUploadSize { get { return ((long)this.MaximumUploadSizeGB) * 1024L * 1024L * 1024L; } }
        public int MaximumDownloadHostCount { get { return this.m_MaximumDownloadHostCount; } }
        public int MaximumDownloadCount { get { return this.m_MaximumDownloadCount; } }
        public int MaximumDownloadSizeGB { get { return this.m_MaximumDownloadSizeGB; } }
        /// <summary>
        /// Same GB-to-bytes conversion as the upload size, applied to the download limit.
        /// </summary>
        public long MaximumDownloadSize { get { return ((long)this.MaximumDownloadSizeGB) * 1024L * 1024L * 1024L; } }



        /// <summary>
        /// Items past the eighth are ignored; fewer than eight fails before any field is parsed.
        /// </summary>
        internal INICentralValues_DTS_Extention_Price(string inCSVString) {
            CSV csv = new CSV(inCSVString, CSV.StringStyle.CSV);
            if (csv.Items.Length < 8) {
                throw new UserException("Invalid DTS_Extention_Price [ItemCount] : " + inCSVString);
            }
            // The extension type comes from the first field as a number, parsed into
            // ExtensionTypeCode through EnumMethod.TryParse_Number.
            if (!EnumMethod.TryParse_Number<INICentralValues_DTS_Extention_Price.ExtensionTypeCode>(csv[0], out m_ExtensionType)) {
                throw new UserException("Invalid DTS_Extention_Price [ExtensionType] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[1], out this.m_Price)) {
                throw new UserException("Invalid DTS_Extention_Price [Price] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[2], out this.m_MaximumUploadHostCount)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumUploadHostCount] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[3], out this.m_MaximumUploadCount)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumUploadCount] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[4], out this.m_MaximumUploadSizeGB)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumUploadSizeGB] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[5], out this.m_MaximumDownloadHostCount)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumDownloadHostCount] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[6], out this.m_MaximumDownloadCount)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumDownloadCount] : " + inCSVString);
            }
            if (!this.doIntTryParse(csv[7], out this.m_MaximumDownloadSizeGB)) {
                throw new UserException("Invalid DTS_Extention_Price [MaximumDownloadSizeGB] : " + inCSVString);
            }

        }

        /// <summary>
        /// Succeeds only for whole numbers of 1 or more: "5" passes, while "0", "-3" and "abc"
        /// fail; on a range failure outInt still holds the parsed value, but the constructor throws
        /// whenever this returns false.
        /// </summary>
        private bool doIntTryParse(string inString, out int outInt) {
            if (!int.TryParse(inString, out outInt)) {
                return false;
            }
            if (outInt < 1) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Extension sizes as numeric codes in steps of 100.
        /// </summary>
        public enum ExtensionTypeCode {
            Minimum = 100,
            Small = 200,
            Medium = 300,
            Large = 400,
        }

    }
}
