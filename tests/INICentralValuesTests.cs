/*
 * Tests how the central values are stored as quoted, comma-separated key lines and read back into
 * typed settings. Each test saves lines, has the shared instance reload them, then checks the
 * parsed properties. Keys that are left out take their defaults, and bad values throw. Because
 * every test rewrites the same store file and reloads the same shared instance, the order within a
 * test matters: a save has no effect until Refresh or Reload runs. An instance held in a local
 * variable also sees every later load.
 */
using System;
using System.IO;
using System.Linq;
using lorrevia.com.UCS.Common;
using Xunit;

namespace lorrevia.com.Bridge.Common.Tests
{
    /// <summary>
    /// The tests share one store file and one shared instance, so they run in the collection that
    /// is not run in parallel.
    /// </summary>
    [Collection(TestStore.c_Collection)]
    public class INICentralValuesTests
    {
        /// <summary>
        /// Saves the lines as the central values and has the shared instance read them again.
        /// </summary>
        private static INICentralValues doLoad(params string[] inLines)
        {
            // Saving must come before Reload, or the instance would re-read the old lines. The
            // returned object is the shared one, so a test that keeps it sees the results of every
            // later doLoad.
            INICentralValues.SaveINIStrings(inLines);
            INICentralValues.INIInstance.Reload();
            return INICentralValues.INIInstance;
        }

        [Fact]
        public void GetINIStrings_OnANewStore_SavesEveryKeyWithItsDefault()
        {
            // With the store deleted, GetINIStrings has to create the file and fill it with every
            // default.
            TestStore.Clear();

            string[] lines = INICentralValues.GetINIStrings();

            Assert.Contains("Owner_AutoCDMinimumNumber=\"10000\"", lines);
            Assert.Contains("Set403_FileName_Maintenance=\"maintenance.html\"", lines);
            Assert.Contains("Use_App_DepartmentControl=\"True\"", lines);
            Assert.Contains("Owner_CostMove_LastMonthPoint=\"20200508000000\"", lines);
            // A key whose default is empty is written as the bare key with no quoted parameter.
            Assert.Contains("Owner_BillingAttributes=", lines);
            Assert.Contains(lines, line => line.StartsWith("Support_EMail_Request_Body=\"アップロードチケットが発行されました。\",\"\",\"対象オーナ：%OwnerCD%\","));
            // The store lives under the application base directory, in the nested folders named
            // here.
            Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "INIStore", "BRGStoreCom", "BRIDGE", "CENTRALVALUES.ini")));
            // The second call reads the file that the first call wrote, so both calls give the
            // same lines.
            Assert.Equal(lines, INICentralValues.GetINIStrings());
        }

        [Fact]
        public void SavedLines_AreReturnedAndPickedUpByRefreshAndReload()
        {
            INICentralValues inst = doLoad("Owner_AutoCDMinimumNumber=\"20000\"");
            // Inside the quotes, a doubled quote stands for one literal quote, so this parameter
            // reads as a,"b". The comma is kept because it sits inside the quotes.
            string[] lines = { "Owner_AutoCDMinimumNumber=\"30000\"", "Owner_CostPerson_MailAddrPattern=\"a,\"\"b\"\"\"" };

            INICentralValues.SaveINIStrings(lines);
            Assert.Equal(lines, INICentralValues.GetINIStrings());
            // Saving alone leaves the values the instance has already loaded unchanged.
            Assert.Equal(20000, inst.Owner_AutoCDMinimumNumber);

            // Refresh called through GetInstance is seen through inst as well.
            INICentralValues.GetInstance().Refresh();
            Assert.Equal(30000, inst.Owner_AutoCDMinimumNumber);
            Assert.Equal("a,\"b\"", inst.Owner_CostPerson_MailAddrPattern);

            // Refresh keeps the billing attribute array that was already parsed. Reload builds a
            // new one.
            INIBillingAttribute[] loaded = inst.Owner_BillingAttributes;
            inst.Refresh();
            Assert.Same(loaded, inst.Owner_BillingAttributes);
            inst.Reload();
            Assert.NotSame(loaded, inst.Owner_BillingAttributes);
            Assert.Equal(30000, inst.Owner_AutoCDMinimumNumber);
        }

        [Fact]
        public void Records_WithNoParameterTakeTheDefault_AndAnEmptyParameterIsKept()
        {
            // A bare key takes the default, while an empty quoted parameter stays empty. Several
            // quoted parameters are joined with Environment.NewLine.
            INICentralValues inst = doLoad("Owner_CostPerson_MailAddrPattern=", "Set403_FileName_403Error=\"\"",
                                           "Support_EMail_Request_Body=\"line1\",\"line2\"");

            Assert.Equal("@corp-mail.example$", inst.Owner_CostPerson_MailAddrPattern);
            Assert.Equal(string.Empty, inst.Set403_FileName_403Error);
            Assert.Equal("line1" + Environment.NewLine + "line2", inst.Support_EMail_Request_Body);
        }

        [Fact]
        public void AValueThatDoesNotParse_Throws()
        {
            // A number that cannot be parsed throws FormatException. A credential with three
            // fields instead of two throws UserException.
            INICentralValues.SaveINIStrings(new[] { "Owner_AutoCDMinimumNumber=\"many\"" });
            Assert.Throws<FormatException>(() => INICentralValues.INIInstance.Reload());

            INICentralValues.SaveINIStrings(new[] { "Support_S3APICredential=\"id,token,extra\"" });
            Assert.Throws<UserException>(() => INICentralValues.INIInstance.Reload());
        }

        [Fact]
        public void BillingAttributes_ReplaceTheDefaultsByType()
        {
            // The first Sales entry is replaced by the later one. Online and Internal keep their
            // defaults. The result always comes in the fixed type order, not in input order.
            INICentralValues inst = doLoad("Owner_BillingAttributes=\"Sales,True,S1,T1,False,False,False,False,10\","
                                         + "\"Admin,False,A,,True,False,False,False,-1\","
                                         + "\"Sales,True,S2,T2,True,False,True,False,30\"");

            INIBillingAttribute[] attrs = inst.Owner_BillingAttributes;
            Assert.Equal(new[] { BillingAttributeTypeCode.Online, BillingAttributeTypeCode.Sales, BillingAttributeTypeCode.Internal, BillingAttributeTypeCode.Admin },
                         attrs.Select(attr => attr.BillingAttributeType));
            Assert.Equal("Online,False,,,False,False,False,False,-1", attrs[0].CSVString);
            Assert.Equal("Sales,True,S2,T2,True,False,True,False,30", inst.Owner_BillingAttribute_Sales.CSVString);
            Assert.Equal("A", inst.Owner_BillingAttribute_Admin.AutoCD_Prefix);

            // The type field may also be numeric. This code is read as Admin, and the held
            // instance shows the new prefix.
            doLoad("Owner_BillingAttributes=\"150,True,X,,False,False,False,False,-1\"");
            Assert.Equal("X", inst.Owner_BillingAttribute_Admin.AutoCD_Prefix);
        }

        [Fact]
        public void IPSecurities_DefaultOrStored_AndABadAddressThrows()
        {
            // An unrelated key is saved so that both IP lists keep their defaults: two allowed
            // entries and no denied ones.
            INICentralValues inst = doLoad("Owner_AllowAutoCD=\"True\"");
            Assert.Equal(new[] { "127.0.0.1/255.255.255.255", "192.168.0.0/255.255.0.0" },
                         inst.Set403_Allowed_IPSecurities.Select(ip => ip.IPAddress + "/" + ip.SubnetMask));
            Assert.Empty(inst.Set403_Denied_IPSecurities);

            // A one-field entry gets the host mask 255.255.255.255. A two-field entry uses the
            // given mask.
            doLoad("Set403_Allowed_IPSecurities=\"10.1.2.3\",\"172.16.0.0,255.240.0.0\"", "Set403_Denied_IPSecurities=\"10.9.9.9\"");
            Assert.Equal(new[] { "10.1.2.3/255.255.255.255", "172.16.0.0/255.240.0.0" },
                         inst.Set403_Allowed_IPSecurities.Select(ip => ip.IPAddress + "/" + ip.SubnetMask));
            Assert.Equal("10.9.9.9", inst.Set403_Denied_IPSecurities.Single().IPAddress);

            // An octet above 255 makes Reload throw.
            INICentralValues.SaveINIStrings(new[] { "Set403_Allowed_IPSecurities=\"10.1.2.300\"" });
            Assert.Throws<UserException>(() => inst.Reload());
        }

        [Fact]
        public void DTSExtensionPrices_BuiltInOrStored_AndABadRowNamesItsField()
        {
            // The defaults hold four price tiers, and the endpoint defaults to the ap-northeast-1
            // region.
            INICentralValues inst = doLoad("DTS_Enable=\"True\"");
            Assert.Equal(4, inst.DTS_Extension_Prices.Length);
            Assert.Equal(5000, inst.DTS_Extension_Price_Minimum.Price);
            Assert.Equal(10000, inst.DTS_Extension_Price_Small.Price);
            Assert.Equal(2048, inst.DTS_Extension_Price_Medium.MaximumDownloadSizeGB);
            Assert.Equal(50000, inst.DTS_Extension_Price_Large.Price);
            Assert.Equal("ap-northeast-1", inst.DTS_Standard_AWSEndpoint.RegionEndpoint.SystemName);

            // Each row has a numeric type, the price, and six numbers. In the row
            // 100,700,1,2,3,4,5,6, type 100 is Minimum, the fifth field (3) becomes an upload size
            // of 3 × 1024³ bytes, and the last field (6) becomes 6 GB of download. Type 300 fills
            // Medium.
            doLoad("DTS_Enable=\"True\"", "DTS_Extension_Prices=\"100,700,1,2,3,4,5,6\",\"300,900,1,1,1,1,1,1\"");
            Assert.Equal(2, inst.DTS_Extension_Prices.Length);
            Assert.Equal(700, inst.DTS_Extension_Price_Minimum.Price);
            Assert.Equal(6, inst.DTS_Extension_Price_Minimum.MaximumDownloadSizeGB);
            Assert.Equal(3L * 1024 * 1024 * 1024, inst.DTS_Extension_Price_Minimum.MaximumUploadSize);
            Assert.Equal(6L * 1024 * 1024 * 1024, inst.DTS_Extension_Price_Minimum.MaximumDownloadSize);
            Assert.Equal(900, inst.DTS_Extension_Price_Medium.Price);

            // The type must be numeric and a known code. The error message names the failing field
            // in brackets.
            foreach (string row in new[] { "Minimum,700,1,1,1,1,1,1", "150,700,1,1,1,1,1,1" })
            {
                INICentralValues.SaveINIStrings(new[] { "DTS_Enable=\"True\"", "DTS_Extension_Prices=\"" + row + "\"" });
                Assert.Contains("[ExtensionType]", Assert.Throws<UserException>(() => inst.Reload()).Message);
            }
            // A price of zero is rejected, and so is a row with only three fields.
            INICentralValues.SaveINIStrings(new[] { "DTS_Enable=\"True\"", "DTS_Extension_Prices=\"100,0,1,1,1,1,1,1\"" });
            Assert.Contains("[Price]", Assert.Throws<UserException>(() => inst.Reload()).Message);
            INICentralValues.SaveINIStrings(new[] { "DTS_Enable=\"True\"", "DTS_Extension_Prices=\"100,700,1\"" });
            Assert.Contains("[ItemCount]", Assert.Throws<UserException>(() => inst.Reload()).Message);
        }

        [Fact]
        public void LB4Endpoints_ResolveTheSystemName_AndAnUnknownOneThrows()
        {
            // All three endpoints default to the same region. The credential is split at the comma
            // into the access key and the secret.
            INICentralValues inst = doLoad("LB4_Enable=\"True\"", "LB4_Data_S3APICredential=\"AKID,SECRET\"");
            Assert.Equal("ap-northeast-1", inst.LB4_Module_AWSEndpoint.RegionEndpoint.SystemName);
            Assert.Equal("ap-northeast-1", inst.LB4_Data_AWSEndpoint.RegionEndpoint.SystemName);
            Assert.Equal("ap-northeast-1", inst.LB4_Message_AWSEndpoint.RegionEndpoint.SystemName);
            Assert.Equal("AKID", inst.LB4_Data_S3AccessKey);
            Assert.Equal("SECRET", inst.LB4_Data_S3SecretAccessKey);
            // The default content limit is 20 × 1024 × 1024 bytes.
            Assert.Equal(20L * 1024 * 1024, inst.LB4_ContentMaximumBytes);

            // A region system name that cannot be resolved throws with a message naming the key.
            INICentralValues.SaveINIStrings(new[] { "LB4_Enable=\"True\"", "LB4_Module_S3SystemName=\"xx-nowhere-9\"" });
            Assert.Equal("Invalid LB4_Module_S3SystemName", Assert.Throws<UserException>(() => inst.Reload()).Message);
        }

        [Fact]
        public void SupportInitComment_HasItsVersionReplaced()
        {
            // The default comment has four line breaks, giving five lines, and ends with a
            // document path that holds the current version.
            INICentralValues inst = doLoad("Support_MaximumRequestCount=\"3\"");
            Assert.EndsWith("/download/documents/" + lorrevia.com.UCS.Common.Version.VersionFixShortString + "_999_App_Bridge_Support.pdf>>",
                            inst.Support_Request_Init_Comment);
            Assert.Equal(4, inst.Support_Request_Init_Comment.Split(Environment.NewLine).Length - 1);

            // The %VERSION% token in a stored comment is replaced in the same way.
            doLoad("Support_Request_Init_Comment=\"see\",\"v%VERSION%\"");
            Assert.Equal("see" + Environment.NewLine + "v" + lorrevia.com.UCS.Common.Version.VersionFixShortString, inst.Support_Request_Init_Comment);
        }

        [Fact]
        public void Set403_CheckTargetApplication_SkipsTheExcludedNames()
        {
            // The default exclusions skip an application named ExAPI but not /Portal.
            INICentralValues inst = doLoad("Owner_AllowAutoCD=\"True\"");
            Assert.False(inst.Set403_CheckTargetApplication("/Site/ExAPI"));
            Assert.True(inst.Set403_CheckTargetApplication("/Portal"));

            // The comparison uses the whole name rather than a substring, and it ignores case.
            Assert.False(INICentralValues.CompareIISApplicationNames(new[] { "API" }, "/Site/HookAPI"));
            Assert.True(INICentralValues.CompareIISApplicationNames(new[] { "hookapi" }, "/Site/HookAPI"));

            // A stored exclusion list replaces the defaults instead of adding to them.
            doLoad("Set403_ExcludedApplications=\"Portal\"");
            Assert.False(inst.Set403_CheckTargetApplication("/Portal"));
            Assert.True(inst.Set403_CheckTargetApplication("/Site/ExAPI"));
        }

        [Fact]
        public void GetUploadLimitTime_IsTheAcceptTimeOnTheLocalDateDaysLater()
        {
            INICentralValues inst = doLoad("Support_Accept_Days=\"3\"", "Support_Accept_HHMM=\"1730\"");
            // At UTC+9, for example, 2026-03-04 23:45Z is 08:45 local on 03-05. The limit is then
            // 17:30 local on 03-05, which is 08:30Z.
            UTCDateTime request = new UTCDateTime(new DateTime(2026, 3, 1, 23, 45, 0, DateTimeKind.Utc));

            DateTime localDay = request.DateTime.AddDays(3).ToLocalTime().Date;
            DateTime expected = DateTime.SpecifyKind(localDay.AddHours(17).AddMinutes(30), DateTimeKind.Local).ToUniversalTime();

            Assert.Equal(expected, inst.GetUploadLimitTime(request).DateTime);
            // The result is returned as UTC.
            Assert.Equal(DateTimeKind.Utc, inst.GetUploadLimitTime(request).DateTime.Kind);
        }
    }
}
