using System;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// ファイルに関する値を扱います。
    /// </summary>
    public static class FileControl
    {
        /// <summary>
        /// サイズの単位
        /// </summary>
        public enum SizeUnit
        {
            /// <summary>
            /// メガバイト(1024 × 1024 バイト)
            /// </summary>
            MB,
        }

        /// <summary>
        /// 単位付きのサイズをバイト数で取得します。
        /// </summary>
        /// <param name="inSize">(入力) サイズ</param>
        /// <param name="inUnit">(入力) 単位</param>
        /// <returns>(出力) バイト数</returns>
        public static long GetFileSize(int inSize, FileControl.SizeUnit inUnit)
        {
            switch (inUnit)
            {
                case FileControl.SizeUnit.MB:
                    return inSize * 1024L * 1024L;
                default:
                    throw new ArgumentOutOfRangeException(nameof(inUnit));
            }
        }
    }
}
