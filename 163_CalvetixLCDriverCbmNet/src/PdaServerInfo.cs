/*
 * Reads four fixed-width ASCII name fields from a 128-byte block. FromByteArray and SetByteArray
 * both call ConvertFromByteArray, which does nothing unless at least 128 bytes remain from index.
 * When enough bytes are present, each name comes from its own 16-byte slot, at offsets 0, 16, 32
 * and 48, cut at the first NUL. Bytes 64 to 127 are never read. The properties are read-only and
 * stay null until a parse succeeds.
 */
using System;
using System.Text;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaServerInfo]サーバー情報
    /// </summary>
    public class PdaServerInfo
    {
        /// <summary>
        /// The length the input must have from index, although only the first 64 bytes are used.
        /// </summary>
        private const int BASIZE = 128;

        /// <summary>
        /// All four names are null until ConvertFromByteArray succeeds.
        /// </summary>
        private string _groupName;
        private string _serverName;
        private string _masterName;
        private string _serverType;

        #region プロパティ
        /// <summary>
        /// InitClsで設定された[Controller: Group Name]。
        /// </summary>
        public string GroupName
        {
            get { return _groupName; }
        }

        /// <summary>
        /// InitClsで設定された[Controller: PDA Host Name]。
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
        }

        /// <summary>
        /// InitClsで設定された[Controller: Master Host Name]。
        /// </summary>
        public string MasterName
        {
            get { return _masterName; }
        }

        /// <summary>
        /// InitClsで設定された[Controller]。
        /// </summary>
        public string ServerType
        {
            get { return _serverType; }
        }
        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        public static PdaServerInfo FromByteArray(byte[] bytes, int index = 0)
        {
            // With null or short input, all four properties of the result are null.
            PdaServerInfo ret = new PdaServerInfo();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // With short input, the names from the previous successful parse remain.
            ConvertFromByteArray(this, bytes, index);
        }
        #endregion バイト配列変換

        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="obj">データを格納するインスタンス</param>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        private static void ConvertFromByteArray(PdaServerInfo obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            // All four names are set together or none is.
            if (len >= BASIZE)
            {   // 128バイト配列
                // Encoding.ASCII turns bytes above 0x7F into '?'. A slot with no NUL keeps all 16
                // characters; a slot holding "LC1" and then a NUL yields "LC1".
                string str = Encoding.ASCII.GetString(bytes, index + 0, 16);
                int p = str.IndexOf('\0');
                if (p >= 0)
                {
                    // Drops the NUL and everything after it in the slot.
                    str = str.Remove(p);
                }
                obj._groupName = str;
                str = Encoding.ASCII.GetString(bytes, index + 16, 16);
                p = str.IndexOf('\0');
                if (p >= 0)
                {
                    str = str.Remove(p);
                }
                obj._serverName = str;
                str = Encoding.ASCII.GetString(bytes, index + 32, 16);
                p = str.IndexOf('\0');
                if (p >= 0)
                {
                    str = str.Remove(p);
                }
                obj._masterName = str;
                str = Encoding.ASCII.GetString(bytes, index + 48, 16);
                p = str.IndexOf('\0');
                if (p >= 0)
                {
                    str = str.Remove(p);
                }
                obj._serverType = str;
            }
        }

    }
}
