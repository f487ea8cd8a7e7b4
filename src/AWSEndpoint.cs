/*
 * Wraps an AWS SDK RegionEndpoint and can only be created through a lookup by region system name.
 * The lookup scans every region the SDK lists and returns the first one whose system name matches.
 * When none matches it returns null, so callers must check the result.
 */
using Amazon;

namespace lorrevia.com.AWS.Common
{
    /// <summary>
    /// AWSのリージョン(接続先)を表します。
    /// </summary>
    public class AWSEndpoint
    {
        /// <summary>
        /// 東京リージョンのシステム名
        /// </summary>
        public const string SystemName_Tokyo = "ap-northeast-1";

        /// <summary>
        /// リージョン
        /// </summary>
        public RegionEndpoint RegionEndpoint { get; private set; }

        /// <summary>
        /// リージョンから作成します。
        /// </summary>
        private AWSEndpoint(RegionEndpoint inRegionEndpoint)
        {
            this.RegionEndpoint = inRegionEndpoint;
        }

        /// <summary>
        /// システム名からAWS接続先を取得します。
        /// </summary>
        /// <param name="inSystemName">(入力) システム名(例: ap-northeast-1)</param>
        /// <returns>(出力) AWS接続先。該当するリージョンが無い場合はnull</returns>
        public static AWSEndpoint GetAWSEndpoint(string inSystemName)
        {
            foreach (RegionEndpoint region in RegionEndpoint.EnumerableAllRegions)
            {
                // The comparison is ordinal and case-sensitive, so "AP-NORTHEAST-1" finds no
                // region.
                if (region.SystemName == inSystemName)
                {
                    return new AWSEndpoint(region);
                }
            }

            return null;
        }
    }
}
