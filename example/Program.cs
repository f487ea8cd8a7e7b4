/*
 * Runs one of two commands from the argument list and turns the outcome into an exit code. With
 * "central", an optional file is saved as the central values, then the stored lines and some
 * parsed values are printed. With "calendar", an optional file is saved as the calendar and
 * reloaded, then the holidays of the given year are printed. Arguments that match neither shape
 * print the usage line, and a UserException from either command prints its message; both cases
 * return 1, and other exceptions are not caught here.
 */
using System;
using System.IO;

namespace lorrevia.com.Bridge.Common.Example
{
    /// <summary>
    /// ライブラリの利用例。中央値、または指定した年の祝日を表示します。
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 使い方
        /// </summary>
        private const string c_Usage = "usage: central [FILE] | calendar [FILE] YYYY";

        /// <summary>
        /// 引数のコマンドを実行します。
        /// </summary>
        /// <param name="inArgs">(入力) central [FILE] または calendar [FILE] YYYY</param>
        /// <returns>(出力) 0: 正常, 1: 引数の誤り、またはライブラリのUserException</returns>
        public static int Main(string[] inArgs)
        {
            try
            {
                // One or two arguments are accepted, and the optional second is the file, so
                // "central" alone only prints what is already stored.
                if (inArgs.Length >= 1 && inArgs.Length <= 2 && inArgs[0] == "central")
                {
                    doCentral(inArgs.Length == 2 ? inArgs[1] : null);
                    return 0;
                }
                // The year is always the last argument, so for ["calendar", "x.ini", "2026"] the
                // file is index 1 and the year is index 2, and for ["calendar", "2026"] the file
                // is null.
                if (inArgs.Length >= 2 && inArgs.Length <= 3 && inArgs[0] == "calendar")
                {
                    doCalendar(inArgs.Length == 3 ? inArgs[1] : null, inArgs[inArgs.Length - 1]);
                    return 0;
                }

                Console.Error.WriteLine(c_Usage);
                return 1;
            }
            catch (UserException ex)
            {
                // Only UserException becomes exit code 1, so a missing input file raises out of
                // Main instead.
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// ファイルがあれば中央値として保存し、中央値のINI文字列、請求属性、許可IPアドレス、DTS延長金額を表示します。
        /// </summary>
        private static void doCentral(string inFile)
        {
            if (inFile != null)
            {
                // The lines are saved before the shared instance is refreshed, and the values
                // printed below are read after both steps.
                INICentralValues.SaveINIStrings(File.ReadAllLines(inFile));
                INICentralValues.INIInstance.Refresh();
            }

            foreach (string line in INICentralValues.GetINIStrings())
            {
                Console.WriteLine(line);
            }

            INICentralValues values = INICentralValues.INIInstance;
            foreach (INIBillingAttribute attr in values.Owner_BillingAttributes)
            {
                Console.WriteLine("BillingAttribute: " + attr.CSVString);
            }
            foreach (INICentralValues_IIS_IPSecurity ip in values.Set403_Allowed_IPSecurities)
            {
                Console.WriteLine("Allowed IP: " + ip.IPAddress + " " + ip.SubnetMask);
            }
            // Extension prices are printed only when DTS is enabled, even if prices are
            // configured.
            if (values.DTS_Enable)
            {
                foreach (INICentralValues_DTS_Extention_Price price in values.DTS_Extension_Prices)
                {
                    Console.WriteLine("DTS Extension: " + price.ExtensionType + " price " + price.Price
                                      + ", upload " + price.MaximumUploadHostCount + " hosts " + price.MaximumUploadCount + " files " + price.MaximumUploadSizeGB + " GB"
                                      + ", download " + price.MaximumDownloadHostCount + " hosts " + price.MaximumDownloadCount + " files " + price.MaximumDownloadSizeGB + " GB");
                }
            }
        }

        /// <summary>
        /// ファイルがあればカレンダーとして保存して読み直し、指定した年の祝日を1行ずつ表示します。
        /// </summary>
        private static void doCalendar(string inFile, string inYYYY)
        {
            if (inFile != null)
            {
                INICalendar.SaveINIStrings(File.ReadAllLines(inFile));
                INICalendar.INIInstance.Reload();
            }

            foreach (Holidays holidays in INICalendar.INIInstance.GetHolidays(inYYYY))
            {
                Console.WriteLine(holidays.HolidayName + ": " + string.Join(" ", holidays.MMDDs));
            }
        }
    }
}
