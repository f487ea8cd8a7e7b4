namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// ブリッジシステムの環境値を表します。
    /// </summary>
    public static class BRGEnvironments
    {
        /// <summary>
        /// ブリッジシステム自身のオーナCD。共通ストアはこのオーナの下に保存されます。
        /// </summary>
        public const string BridgeSystemCD = "BRIDGE";
    }
}
