namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// String keys naming the connection kind.
    /// </summary>
    public class CbmConnectionType
    {

        /// <summary>
        /// TCPIP接続
        /// </summary>
        public static readonly string TCPIP = "TCPIP";

        /// <summary>
        /// ケーブル接続
        /// </summary>
        public static readonly string CBM = "CBM";
    }
}
