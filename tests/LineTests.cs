/*
 * Tests the single-line parsers for billing attributes, holidays and IP security entries. It
 * checks that their fields are read in order, that lines round-trip through CSVString where it is
 * shown, and which exception each kind of malformed line throws.
 */
using System;
using Xunit;

namespace lorrevia.com.Bridge.Common.Tests
{
    public class LineTests
    {
        [Fact]
        public void BillingAttribute_ReadsAndWritesItsLine()
        {
            // The fields are, in order: the type name, a flag, the prefix, a code, four flags and
            // the number of trial days.
            const string line = "Internal,True,IN,INT,False,True,False,True,14";
            INIBillingAttribute attr = new INIBillingAttribute(line);

            Assert.Equal(BillingAttributeTypeCode.Internal, attr.BillingAttributeType);
            Assert.True(attr.DateLimitation_1st_Trial);
            Assert.Equal(14, attr.TrialDays);
            // Writing the line back gives exactly the input.
            Assert.Equal(line, attr.CSVString);
        }

        [Fact]
        public void BillingAttribute_MalformedLinesThrow()
        {
            // A flag that is not True or False throws FormatException. An unknown type name throws
            // ArgumentException. Too few fields throws IndexOutOfRangeException.
            Assert.Throws<FormatException>(() => new INIBillingAttribute("Sales,yes,,,False,False,False,False,-1"));
            Assert.Throws<ArgumentException>(() => new INIBillingAttribute("Retail,True,,,False,False,False,False,-1"));
            Assert.Throws<IndexOutOfRangeException>(() => new INIBillingAttribute("Sales,True,,,False"));
        }

        [Fact]
        public void Holidays_ReadAndWriteTheirLine()
        {
            // The first field is the name, and every later field is one MMDD day. A line with only
            // a name gives no days.
            Holidays holidays = new Holidays("Golden Week,0503,0504,0505");
            Assert.Equal("Golden Week", holidays.HolidayName);
            Assert.Equal(new[] { "0503", "0504", "0505" }, holidays.MMDDs);
            Assert.Equal("Golden Week,0503,0504,0505", holidays.CSVString);

            Assert.Empty(new Holidays("Name only").MMDDs);
        }

        [Fact]
        public void IPSecurity_TakesOneOrTwoFieldsWithValidAddresses()
        {
            INICentralValues_IIS_IPSecurity single = new INICentralValues_IIS_IPSecurity("10.0.0.1");
            Assert.Equal("10.0.0.1", single.IPAddress);
            Assert.Equal("255.255.255.255", single.SubnetMask);
            Assert.Equal("255.255.0.0", new INICentralValues_IIS_IPSecurity("10.0.0.0,255.255.0.0").SubnetMask);

            // More than two fields throws, and so does any bad octet in the address or the mask.
            Assert.Throws<UserException>(() => new INICentralValues_IIS_IPSecurity("10.0.0.0,255.0.0.0,1"));
            Assert.Throws<UserException>(() => new INICentralValues_IIS_IPSecurity("256.0.0.1"));
            Assert.Throws<UserException>(() => new INICentralValues_IIS_IPSecurity("10.0.0"));
            Assert.Throws<UserException>(() => new INICentralValues_IIS_IPSecurity("10.0.0.1,255.255.x.0"));
        }
    }
}
