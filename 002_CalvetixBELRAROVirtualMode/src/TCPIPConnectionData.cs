using System;
using System.Net;

namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// Networkポートの設定データを管理します
    /// </summary>
    internal class TCPIPConnectionData
    {
        /// <summary>
        /// データのチェック
        /// </summary>
        /// <returns></returns>
        public static bool CheckData(string addressText, out string errorMessage)
        {
            bool returnState = true;
            errorMessage = "";

            // 文字列テキストボックス
            if (addressText == null || addressText == string.Empty)
            {
                returnState = false;
            }
            else if (CreateIPAddress(addressText) == null)
            {
                returnState = false;
            }

            if (!returnState)
            {
                errorMessage = Properties.Resources.ErrorMessage_InvalidAddress;
            }

            return returnState;
        }

        public static IPAddress CreateIPAddress(string addressString)
        {
            bool result = true;
            byte[] ipv4 = new byte[IPV];
            // Exactly four dot-separated parts are accepted.
            string[] strs = addressString.Split('.');
            for (int i = 0; i < IPV; i++)
            {
                // The length check comes before strs[i], so any number of parts but four fails
                // instead of throwing. For example, "10.0.0" gives three parts and fails.
                result = result && strs.Length == IPV && Byte.TryParse(strs[i], out ipv4[i]);
            }

            IPAddress address = null;
            if (result)
            {
                address = new IPAddress(ipv4);
            }

            return address;
        }

        #region フィールド

        private static readonly int IPV = 4;

        #endregion
    }
}
