namespace Calvetix.BELRARO.CBM20A.CommonData
{
    using System;
    using System.Net;
    using System.Xml.Serialization;

    /// <summary>
    /// TCPIP接続用 データクラス
    /// </summary>
    public class TCPIPConnectionData
    {
        /// <summary>
        /// This is the octet count of an IPv4 address. It sizes the byte buffer and bounds the
        /// parsing loop.
        /// </summary>
        private static readonly int IPV = 4;

        /// <summary>
        /// テキストデータを検査し適切／不適切を判断する。
        /// </summary>
        /// <param name="addressText">アドレステキスト</param>
        /// <param name="errorMessage">エラー時のメッセージ</param>
        /// <returns>検査結果</returns>
        public static bool CheckData(string addressText, out string errorMessage)
        {
            bool ret = true;

            errorMessage = "";

            // Null or empty text fails here and never reaches CreateIPAddress, whose Split call
            // needs a non-null string.
            if (addressText == null || addressText == string.Empty)
            {
                ret = false;
            }
            else if (CreateIPAddress(addressText) == null)
            {
                ret = false;
            }

            if (!ret)
            {
                // Every kind of failure reports the same resource message.
                errorMessage = Properties.Resources.ErrorMessage_InvalidAddress;
            }

            return ret;
        }

        /// <summary>
        /// IPAddressクラスのオブジェクトを生成する
        /// </summary>
        /// <param name="addressString">アドレス定義の文字列</param>
        /// <returns>判定結果</returns>
        /// <remarks>
        /// IPAddressのTryParseを用いると、IPv6/IPv4どちらでも文字列から変換できててしまうので、
        /// ここではあえて自前でチェックを行っている。 
        /// </remarks>
        public static IPAddress CreateIPAddress(string addressString)
        {
            bool result = true;

            byte[] addr = new byte[IPV];

            string[] addressStringList = addressString.Split('.');

            for (int i = 0; i < IPV; i++)
            {
                // Each part must parse as a byte in the range 0 to 255, so "256" or "" fails. The
                // length check short-circuits before indexing, so any number of parts but four gives
                // false instead of throwing. Once the result is false, it stays false.
                result = result && addressStringList.Length == IPV && byte.TryParse(addressStringList[i], out addr[i]);
            }

            IPAddress ipAddress = null;

            if (result)
            {
                // The four-byte constructor always yields an IPv4 (InterNetwork) address, which
                // TryParse would not guarantee.
                ipAddress = new IPAddress(addr);
            }

            return ipAddress;
        }
    }
}
