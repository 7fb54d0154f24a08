using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// This is the buffer information class. <para/>
    /// バッファ状態情報クラス.
    /// </summary>
    public class PdaBuffInfo
    {
        #region private member

        /// <summary>
        /// Number of bytes. <para/>
        /// バイト数.
        /// </summary>
        private const int BASIZE = 272;

        /// <summary>
        /// Identification ID <para/>
        /// 識別ID.
        /// </summary>
        private string _buffID;

        /// <summary>
        /// State. <para/>
        /// 状態.
        /// </summary>
        private int _status;

        /// <summary>
        /// Number of unsent data. <para/>
        /// 未送信データ数.
        /// </summary>
        private int _undelDataNum;

        /// <summary>
        /// Checksum. <para/>
        /// チェックサム.
        /// </summary>
        private int _checkSum;

        #endregion

        #region public member

        /// <summary>
        /// Identification ID acquisition. <para/>
        /// 識別ID取得.
        /// </summary>
        public string BuffID
        {
            get { return _buffID; }
        }

        /// <summary>
        /// State acquisition. <para/>
        /// 状態取得.
        /// </summary>
        public int Status
        {
            get { return _status; }
        }

        /// <summary>
        /// Unsent data count acquisition. <para/>
        /// 未送信のデータ数取得.
        /// </summary>
        public int UndelDataNum
        {
            get { return _undelDataNum; }
        }

        /// <summary>
        /// Checksum acquisition. <para/>
        /// チェックサム取得.
        /// </summary>
        public int CheckSum
        {
            get { return _checkSum; }
        }

        /// <summary>
        /// Generate PdaBuffInfo from byte array. <para/>
        /// バイト配列からPdaBuffInfoを生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        /// <returns>Generated information. <para/>生成した情報.</returns>
        public static PdaBuffInfo FromByteArray(byte[] bytes, int index = 0)
        {
            PdaBuffInfo obj = new PdaBuffInfo();
            // A null or too-short input leaves the fields at their defaults: a null BuffID and
            // zeros. No error is raised.
            ConvertFromByteArray(obj, bytes, index);

            return obj;
        }

        /// <summary>
        /// Generate self from byte array. <para/>
        /// 自身をバイト配列から生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, the object keeps its earlier values, so a failed
            // call cannot be told apart from no call.
            ConvertFromByteArray(this, bytes, index);
        }

        #endregion

        #region private method

        /// <summary>
        /// Share processing that generates PdaBuffInfo from byte array. <para/>
        /// バイト配列からPdaBuffInfoを生成する共有処理.
        /// </summary>
        /// <param name="obj">
        /// Save destination. <para/>
        /// 格納先.
        /// </param>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        private static void ConvertFromByteArray(PdaBuffInfo obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                // A null array counts as length 0, so it fails the size check below.
                len = bytes.Length - index;
            }

            // Needs a full 272 bytes even though the last field read ends at byte 264.
            if (len >= BASIZE)
            {
                //buff id
                string tmpstr = System.Text.Encoding.ASCII.GetString(bytes, index, 256);
                // The ID has a fixed 256-byte field. The first NUL ends it, and a field with no
                // NUL gives all 256 characters.
                int idx = tmpstr.IndexOf('\0');
                if (idx >= 0)
                {
                    tmpstr = tmpstr.Remove(idx);
                }
                obj._buffID = tmpstr;

                //state
                obj._status = BitConverter.ToUInt16(bytes, index + 256);
                //number of unsent data
                obj._undelDataNum = (int)BitConverter.ToUInt32(bytes, index + 258);
                //checksum
                obj._checkSum = BitConverter.ToUInt16(bytes, index + 262);

            }
        }
        #endregion

    }
}
