/*
 * Splits a credential string of the form "account,token" into its two parts. An empty string gives
 * two empty parts. Any other string must contain exactly one comma, or a UserException is raised.
 */
using lorrevia.com.Bridge.Common;

namespace lorrevia.com.UCS.Common
{
    /// <summary>
    /// API接続情報(アカウントIDと認証トークン)を表します。
    /// </summary>
    public class APICredential
    {
        /// <summary>
        /// アカウントID
        /// </summary>
        public string AccountID { get; private set; }

        /// <summary>
        /// 認証トークン
        /// </summary>
        public string AuthToken { get; private set; }

        /// <summary>
        /// 「アカウントID,認証トークン」の文字列から作成します。空文字列の場合は両方とも空となります。
        /// </summary>
        /// <param name="inCredentialString">(入力) 接続情報の文字列</param>
        public APICredential(string inCredentialString)
        {
            if (inCredentialString.Length == 0)
            {
                this.AccountID = string.Empty;
                this.AuthToken = string.Empty;
                return;
            }

            string[] items = inCredentialString.Split(',');
            // A token that contains a comma gives three items and is rejected, and "abc" alone
            // gives one item and is rejected as well.
            if (items.Length != 2)
            {
                throw new UserException("Invalid APICredential");
            }

            this.AccountID = items[0];
            this.AuthToken = items[1];
        }
    }
}
