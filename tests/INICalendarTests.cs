/*
 * Tests the calendar store through its static save and read methods and its shared instance. The
 * tests belong to one xUnit collection, so they run one at a time against the same store file. The
 * first clears the store and expects reading to create an empty file. The second saves holidays
 * and checks them by year after Reload and after a later Refresh. The third expects two records
 * for the same year to make Reload throw.
 */
using System;
using System.Linq;
using Xunit;

namespace lorrevia.com.Bridge.Common.Tests
{
    [Collection(TestStore.c_Collection)]
    public class INICalendarTests
    {
        [Fact]
        public void GetINIStrings_OnANewStore_SavesAnEmptyCalendar()
        {
            TestStore.Clear();

            Assert.Empty(INICalendar.GetINIStrings());
            // Reading an empty store is expected to create the file in the BRIDGE owner folder.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(AppContext.BaseDirectory, "INIStore", "BRGStoreCom", "BRIDGE", "CALENDARVALUES.ini")));
            Assert.Empty(INICalendar.GetINIStrings());
        }

        [Fact]
        public void SavedHolidays_AreReadByYear_AndRefreshPicksUpALaterSave()
        {
            // Each quoted parameter holds a holiday name followed by its dates, separated by
            // commas inside the quotes.
            INICalendar.SaveINIStrings(new[] { "2026=\"New Year,0101,0102\",\"Coming of Age Day,0112\"" });
            INICalendar calendar = INICalendar.INIInstance;
            calendar.Reload();

            Holidays[] holidays = calendar.GetHolidays("2026");
            Assert.Equal(new[] { "New Year", "Coming of Age Day" }, holidays.Select(h => h.HolidayName));
            Assert.Equal(new[] { "0101", "0102" }, holidays[0].MMDDs);
            Assert.Equal(new[] { "0112" }, holidays[1].MMDDs);
            Assert.Empty(calendar.GetHolidays("2027"));

            // The trailing empty parameter is expected to be ignored, which leaves one holiday for
            // 2026.
            INICalendar.SaveINIStrings(new[] { "2026=\"Foundation Day,0211\",\"\"", "2027=\"New Year,0101\"" });
            INICalendar.GetInstance().Refresh();
            Assert.Equal("Foundation Day", calendar.GetHolidays("2026").Single().HolidayName);
            Assert.Equal("New Year", calendar.GetHolidays("2027").Single().HolidayName);
        }

        [Fact]
        public void TwoRecordsOfOneYear_Throw()
        {
            // The blank line between the two records is skipped by the store parser, so both
            // records for 2026 remain.
            INICalendar.SaveINIStrings(new[] { "2026=\"New Year,0101\"", "", "2026=\"Showa Day,0429\"" });
            Assert.Throws<ArgumentException>(() => INICalendar.INIInstance.Reload());
        }
    }
}
