/*
 * Holds one holiday as a name plus its MMDD dates, and converts it to and from a plain CSV line
 * whose first field is the name and whose remaining fields are the dates.
 */
namespace lorrevia.com.Bridge.Common
{
    public class Holidays
    {
        public string HolidayName
        {
            get;
            set;
        }

        public string[] MMDDs
        {
            get;
            set;
        }

        public Holidays(string inCSVString)
        {
            this.CSVString = inCSVString;
        }

        public string CSVString
        {
            get
            {
                // The field count is one for the name plus one per date, so two dates give a
                // three-field line.
                var csv = new CSV(MMDDs.Length + 1);
                csv[0] = this.HolidayName;

                for (int i = 0; i < MMDDs.Length; i++ )
                {
                    csv[i + 1] = MMDDs[i];
                }

                return csv.Plain;
            }
            private set
            {
                var csv = new CSV(value, CSV.StringStyle.Plain);
                this.HolidayName = csv[0];

                // A line holding only the name yields an empty MMDDs array rather than null.
                this.MMDDs = new string[csv.Items.Length - 1];
                for (int i = 0; i < this.MMDDs.Length; i++)
                {
                    this.MMDDs[i] = csv[i + 1];
                }
            }
        }
    }
}
