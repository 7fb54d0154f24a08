/*
 * Parses one 24-byte device parameter record: a parameter number, a value type and a type setting
 * of one byte each, followed by a 21-byte value. If the buffer is null or fewer than 24 bytes
 * remain from index, the object keeps its defaults of zero numbers and an all-zero value. Param
 * hands out a copy of the value, and SerialNumber reads it as a string of up to 12 characters only
 * for parameter number 1.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// 装置情報PCのクラス
    /// </summary>
    public class PdaInstInfoPC
    {
        // 全パラメータ取得時のバイト数
        private const int BASIZE = 24;

        // パラメータ値欄のサイズ
        private const int PARAMSIZE = 21;

        // 各受信バッファのインデックス
        private const int IDX_PARAMNO = 0;
        private const int IDX_PARAMTYPE = 1;
        private const int IDX_PARAMNUM = 2;
        /// <summary>
        /// The value starts after the three one-byte header fields, so 3 + 21 fills BASIZE of 24
        /// exactly.
        /// </summary>
        private const int IDX_PARAM = 3;

        //private members
        private int _paramNo;
        private int _paramType;
        private int _paramNum;
        /// <summary>
        /// Always 21 bytes, created in the constructor and filled in place by FromByteArray, never
        /// replaced.
        /// </summary>
        private byte[] _param;

        #region Property

        /// <summary>
        /// パラメータ指定番号
        /// </summary>
        public int ParamNo
        {
            get
            {
                return _paramNo;
            }
        }

        /// <summary>
        /// パラメータのタイプ 1:数値(interger)
        ///                    2:10進浮動小点数値(double)
        ///                    3:10進数固定小数点数値(number+point+number)
        ///                    4:10進数整数点数値(number+.00) 
        ///                    5:文字列 null=0x00,0xFF
        /// </summary>
        public int ParamType
        {
            get
            {
                return _paramType;
            }
        }

        /// <summary>
        /// パラメータ型の番号指定(lparamtypeが23の場合は値を書き込むべきbyte数を指定) 
        /// </summary>
        public int ParamNum
        {
            get
            {
                return _paramNum;
            }
        }

        /// <summary>
        /// パラメータ値
        /// </summary>
        public byte[] Param
        {
            get
            {
                // A new copy is returned on every get, so changes made to it do not reach the
                // stored value.
                byte[] param = new byte[PARAMSIZE];
                Array.Copy(_param, param, PARAMSIZE);
                return param;
            }
        }

        /// <summary>
        /// 装置のシリアル番号
        /// </summary>
        /// <returns>装置情報PC</returns>
        public string SerialNumber
        {
            get
            {
                if (_paramNo != 1)
                {
                    // Other parameter numbers give null, not an empty string.
                    return null;
                }
                // 12byteの文字列を切り出す
                string str = Encoding.ASCII.GetString(_param, 0, 12);
                // The first 12 bytes of the value are decoded as ASCII and cut at the first NUL,
                // so 12 bytes without a NUL give all 12 characters.
                int pos = str.IndexOf('\0');
                if (pos >= 0)
                {
                    str = str.Remove(pos);
                }
                return str;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 装置情報PCの読み込み
        /// </summary>
        /// <param name="bytes">装置情報PC読み込みバッファ</param>
        /// <param name="index">読み込みバッファのオフセット</param>
        /// <returns>装置情報PC</returns>
        public static PdaInstInfoPC FromByteArray(byte[] bytes, int index = 0)
        {
            PdaInstInfoPC obj = new PdaInstInfoPC();

            int bytesLength = 0;
            if (bytes != null)
            {
                // An index past the end makes this negative, which fails the size check just as a
                // null buffer does.
                bytesLength = bytes.Length - index;
            }

            // データのフォーマットチェック
            // 固有パラメータリスト取得
            // ループPdaInstInfoPCの場合 (固有パラメータ情報 + 固有パラメータ情報 +．．． )
            // 固有パラメータ情報(固有パラメータ番号 1byte + 
            //                    固有パラメータ値タイプ1byte +
            //                    固有パラメータ値タイプ設定1byte +
            //                    固有パラメータ値21byte)
            if (bytesLength >= BASIZE)
            {
                // パラメータ指定番号
                obj._paramNo = bytes[index + IDX_PARAMNO];
                // パラメータのタイプ
                obj._paramType = bytes[index + IDX_PARAMTYPE];
                // パラメータ型の番号指定
                obj._paramNum = bytes[index + IDX_PARAMNUM];

                // パラメータ値
                Array.Copy(bytes, index + IDX_PARAM, obj._param, 0, PARAMSIZE);
            }

            // Only the record at index is read; a buffer holding several records needs one call
            // per record, each index 24 bytes after the previous one.
            return obj;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// 装置情報PCのコンストラクタ
        /// </summary>
        public PdaInstInfoPC()
        {
            _param = new byte[PARAMSIZE];
        }

        #endregion
    }
}
