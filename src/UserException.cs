using System;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// 利用者に提示できるメッセージを持つ例外を表します。
    /// </summary>
    public class UserException : Exception
    {
        /// <summary>
        /// メッセージを指定して例外を作成します。
        /// </summary>
        /// <param name="inMessage">(入力) メッセージ</param>
        public UserException(string inMessage)
            : base(inMessage)
        {
        }
    }
}
