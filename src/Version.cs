namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// このアセンブリのバージョンを表します。
    /// </summary>
    public static class Version
    {
        /// <summary>
        /// バージョンを「メジャー.マイナー」の形式で取得します。
        /// </summary>
        public static string VersionFixShortString
        {
            get
            {
                System.Version version = typeof(Version).Assembly.GetName().Version;
                return version.Major + "." + version.Minor;
            }
        }
    }
}
