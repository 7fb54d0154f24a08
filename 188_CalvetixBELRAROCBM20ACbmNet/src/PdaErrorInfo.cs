using System;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// "装置エラー情報",”装置ワーニング情報”,”システムチェック結果情報”
    /// ,”前回電源OFF時のエラー情報”で使用する構造体
    /// </summary>
    public class PdaErrorInfo
    {
        // バイト数
        private const int BASIZE = 16;
        
        //private members
        private ushort _code;
        /// <summary>
        /// Both fields stay zero when the buffer is shorter than one record.
        /// </summary>
        private ushort _errLevel;

        #region Property

        /// <summary>
        /// エラーコード
        /// </summary>
        public ushort Code 
        {
            get
            {
                return _code;
            }
        }

        /// <summary>
        /// エラーレベル 内部エラー(0)
        ///              ハード制御ソフトエラー(1)
        ///              上位アプリケーションへの通知(2)
        ///              レベル(1)と(2)の両方(3)
        /// </summary>
        public ushort ErrLevel 
        {
            get
            {
                return _errLevel; 
            }
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// エラー内容の読み込み
        /// </summary>
        /// <param name="bytes">エラー内容読み込みバッファ</param>
        /// <param name="index">読み込みバッファのオフセット</param>
        /// <returns>エラー内容情報</returns>
        public static PdaErrorInfo FromByteArray(byte[] bytes, int index = 0)
        {
            PdaErrorInfo obj = new PdaErrorInfo();
            ConvertFromByteArray(obj, bytes, index);
            return obj;
        }

        /// <summary>
        /// エラー内容を格納
        /// </summary>
        /// <param name="obj">エラー内容情報</param>
        /// <param name="bytes">エラー内容読み込みバッファ</param>
        /// <param name="index">読み込みバッファのオフセット</param>
        private static void ConvertFromByteArray(PdaErrorInfo obj, byte[] bytes, int index = 0)
        {
            int bytesLength = 0;
            if (bytes != null)
            {
                bytesLength = bytes.Length - index;
            }

            // データのフォーマットチェック
            // Arrangement(エラーコード 1 words + エラーレベル 1 words)
            if (bytesLength >= BASIZE)
            {
                // エラーコード
                obj._code = BitConverter.ToUInt16(bytes, index);
                // エラーレベル
                obj._errLevel = BitConverter.ToUInt16(bytes, index + 2);
            }
        }
        #endregion
    }
}
