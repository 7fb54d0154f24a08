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
            // Only the first four dot-separated parts are read.
            string[] strs = addressString.Split('.');
            for (int i = 0; i < IPV; i++)
            {
                // The length check comes before strs[i], so a short input fails instead of
                // throwing. For example, "10.0.0" gives three parts and fails at i = 3.
                result = result && i < strs.Length && Byte.TryParse(strs[i], out ipv4[i]);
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
