/*
 * Keeps holiday data per year, read from an INI store whose record keywords GetHolidays looks up
 * with a year string and whose parameters are Holidays CSV lines. A process-wide instance is built
 * lazily under a named mutex, with a null test before and inside the lock. doLoadHolidays turns
 * the store's records into a dictionary from keyword to a Holidays array. GetINIStrings returns
 * the store's raw lines, loading and saving first when no store CD is found, and SaveINIStrings
 * writes raw lines back. Reload recreates the store and rebuilds the dictionary, while Refresh
 * rebuilds it only when the store reports a change.
 */
using System.Collections.Generic;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// カレンダー値を操作するためのクラスを表します。
    /// </summary>
    public class INICalendar
    {
        //--------------------
        // フィールド
        //--------------------

        private static INICalendar s_INICalendar;

        private const string c_AppName = "BRGStoreCom";
        private const string c_StoreName = "CALENDARVALUES";

        private INIStore m_INIStore;

        public Dictionary<string, Holidays[]> m_HolidaysDictionary;

        //--------------------
        // 静的メソッド
        //--------------------
        public static string[] GetINIStrings()
        {
            var inst = new INICalendar();

            if (inst.m_INIStore.StoreCDNotFound)
            {
                // 初めて起動したユーザの為に、「データ」の初期化メソッドをここで呼び出している。
                inst.doLoadHolidays();

                // 一度ファイルに保存
                inst.m_INIStore.Save(BRGEnvironments.BridgeSystemCD);
                // A new instance reads the store again after the save, so the lines returned come
                // from the saved store.
                inst = new INICalendar(); // 再度初期化しなおす
            }

            return inst.m_INIStore.INIRecordStrings;
        }

        public static void SaveINIStrings(string[] inINIStrings)
        {
            new INICalendar().m_INIStore.Save_INIStrings(inINIStrings);
        }

        public static INICalendar INIInstance
        {
            get
            {
                if (s_INICalendar == null)
                {
                    using (var wm = new WaitMutex("lorrevia.com.Bridge.Common.INICalendar.GetInstance", WaitMutex.MutexRangeCode.Process))
                    {
                        // Tested again inside the mutex because another caller may have created
                        // the instance between the first test and taking the lock; without this,
                        // holidays would be loaded twice.
                        if (s_INICalendar == null)
                        {
                            var inst = new INICalendar();
                            inst.doLoadHolidays();
                            // The shared field is set only after the holidays are loaded.
                            s_INICalendar = inst;
                        }
                    }
                }

                return s_INICalendar;
            }
        }

        public static INICalendar GetInstance()
        {
            return INICalendar.INIInstance;
        }
        

        private INICalendar()
        {
            this.m_INIStore = this.doINIStoreCreate();
        }

        public void Reload()
        {
            this.m_INIStore = this.doINIStoreCreate();
            this.doLoadHolidays();
        }

        private INIStore doINIStoreCreate()
        {
            return new INIStore(c_AppName, Code_OwnerCD.GetID(BRGEnvironments.BridgeSystemCD), c_StoreName, false, false);
        }

        public void Refresh()
        {
            // A false result leaves the current dictionary as it is.
            if (!this.m_INIStore.Refresh())
            {
                // iniファイルが最新の場合
                return;
            }

            this.doLoadHolidays();
        }


        //--------------------
        // メソッド
        //--------------------

        public Holidays[] GetHolidays(string inYYYY)
        {
            // A year with no record gives an empty array, not null, so callers can loop over the
            // result directly.
            if (m_HolidaysDictionary.ContainsKey(inYYYY))
            {
                return m_HolidaysDictionary[inYYYY];
            }
            else
            {
                return new Holidays[0];
            }
        }

        private void doLoadHolidays()
        {
            // A new dictionary replaces the old one, so a Reload or Refresh drops years that are
            // no longer in the store.
            m_HolidaysDictionary = new Dictionary<string, Holidays[]>();
            foreach (var rec in this.m_INIStore.INIRecords)
            {
                var holidaysList = new List<Holidays>();
                foreach (var param in rec.Params)
                {
                    // Empty parameters are skipped, so a record with three parameters, one of them
                    // empty, yields two Holidays.
                    if (!string.IsNullOrEmpty(param))
                    {
                        holidaysList.Add(new Holidays(param));
                    }
                }

                // Dictionary.Add throws an ArgumentException if two records share a keyword.
                this.m_HolidaysDictionary.Add(rec.Keyword, holidaysList.ToArray());
            }
        }
    }
}
