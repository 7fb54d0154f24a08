/*
 * Holds an instrument's identification, made up of a vendor, two product names, two firmware
 * versions and a product type, and converts it to and from a fixed 64-byte block. FromByteArray
 * reads each string field at a fixed offset and cuts it at its first NUL, but only if at least 64
 * bytes remain from index. Otherwise the constructor's defaults of empty strings and type 1 are
 * kept. ToByteArray writes the same layout into a zeroed array and truncates each string so its
 * field keeps at least one zero byte, so a value that fills its whole field does not survive a
 * round trip unchanged.
 */
using System;
using System.Text;


namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    /// <summary>
    /// "装置情報”で使用する構造体
    /// </summary>
    public class PdaInstInfo
    {
        /// <summary>
        /// The constructor defaults to the value of PRODUCTTYPE_LC, while FromByteArray may set any
        /// value from 0 to 255 read from the block.
        /// </summary>
        public const int PRODUCTTYPE_LC = 1;
        public const int PRODUCTTYPE_UV = 2;

        // バイト数
        private const int BASIZE = 64;

        // VendorIDフィールドのバイト数
        private const int VENDORIDSIZE = 10;

        // ProductIDフィールドのバイト数
        private const int PRODUCTIDSIZE = 16;

        // Versionフィールドののバイト数
        private const int VERSIONSIZE = 8;

        // VendorIDフィールドの
        // 読み込みバッファのオフセット
        private const int IDX_VENDORID = 0;

        // ProductIDタイプLフィールドの
        // 読み込みバッファのオフセット
        private const int IDX_PRODUCTIDLC = 10;

        // ProductIDタイプUフィールドの
        // 読み込みバッファのオフセット
        private const int IDX_PRODUCTIDUV = 26;

        // Versionタイプ Lフィールドの
        // 読み込みバッファのオフセット
        private const int IDX_VERSIONLC = 42;

        // Versionタイプ Uフィールドの
        // 読み込みバッファのオフセット
        private const int IDX_VERSIONUV = 50;

        // プロダクトタイプ
        private const int IDX_PRODUCTTYPE = 58;

        //private members
        private string _vendorID;
        /// <summary>
        /// These fields are empty strings after construction, but the setters accept null;
        /// ToByteArray writes a null or empty value as an all-zero field.
        /// </summary>
        private string _productIdLC;
        private string _productIdUV;
        private string _versionLC;
        private string _versionUV;
        private int _productType;

        #region Property

        /// <summary>
        /// ベンダ名
        /// </summary>
        public string VendorID 
        {
            get
            {
                return _vendorID;
            }
            set
            {
                _vendorID = value;
            }
        }

        /// <summary>
        /// 装置名 タイプL
        /// </summary>
        public string ProductIdLC 
        {
            get
            {
                return _productIdLC;
            }
            set
            {
                _productIdLC = value;
            }
        }

        /// <summary>
        /// 装置名 タイプU
        /// </summary>
        public string ProductIdUV 
        {
            get
            {
                return _productIdUV;
            }
            set
            {
                _productIdUV = value;
            }
        }

        /// <summary>
        /// ファームバージョン情報 タイプL
        /// </summary>
        public string VersionLC 
        {
            get
            {
                return _versionLC;
            }
            set
            {
                _versionLC = value;
            }
        }

        /// <summary>
        /// ファームバージョン情報 タイプU
        /// </summary>
        public string VersionUV 
        {
            get
            {
                return _versionUV;
            }
            set
            {
                _versionUV = value;
            }
        }

        /// <summary>
        /// プロダクトタイプ  1=LC,2=UV_VIS
        /// </summary>
        public int ProductType 
        {
            get
            {
                return _productType;
            }
            set
            {
                _productType = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// 装置情報の読み込み
        /// </summary>
        /// <param name="bytes">装置情報読み込みバッファ</param>
        /// <param name="index">読み込みバッファのオフセット</param>
        /// <returns>装置情報</returns>
        public static PdaInstInfo FromByteArray(byte[] bytes, int index = 0)
        {
            // Field offsets within the block: vendor 0–9, product names 10–25 and 26–41, versions
            // 42–49 and 50–57, and the product type byte at 58; bytes 59 to 63 are never read.
            PdaInstInfo obj = new PdaInstInfo();

            int bytesLength = 0;
            if (bytes != null)
            {
                // A null buffer, or an index past the end that makes this negative, fails the size
                // check below and leaves a default object.
                bytesLength = bytes.Length - index;
            }

            // データのフォーマットチェック
            // Arrangement( VendorID(10 Byte)
            //            + ProductIDタイプL(16 Byte) + ProductIDタイプU(16 Byte)
            //            + Versionタイプ L(8 Byte) + バージョンタイプ U(8 Byte)
            //            + ローダータイプ(1 Byte))
            if (bytesLength >= BASIZE)
            { 
                // ベンダ名
                obj._vendorID = GetString(bytes, index, VENDORIDSIZE);
                // 装置名 タイプL
                obj._productIdLC = GetString(bytes, index + IDX_PRODUCTIDLC, PRODUCTIDSIZE);
                // 装置名 タイプU
                obj._productIdUV = GetString(bytes, index + IDX_PRODUCTIDUV, PRODUCTIDSIZE);
                // ファームバージョン情報 タイプ L
                obj._versionLC = GetString(bytes, index + IDX_VERSIONLC, VERSIONSIZE);
                // ファームバージョン情報 タイプ U
                obj._versionUV = GetString(bytes, index + IDX_VERSIONUV, VERSIONSIZE);
                // プロダクトタイプ  1=LC,2=UV_VIS
                obj._productType = bytes[index + IDX_PRODUCTTYPE];
            }

            // The object is returned even when nothing was parsed, so a short buffer looks the
            // same as a block of blank fields with type 1.
            return obj;
        }

        /// <summary>
        /// 装置情報値配列を返す
        /// </summary>
        /// <returns></returns>
        public byte[] ToByteArray() {
            // 装置情報の中身を格納するbyte配列
            byte[] bytes = new byte[BASIZE];

            // ベンダ名
            SetString(_vendorID, bytes, IDX_VENDORID, VENDORIDSIZE);
            // 装置名 タイプL
            SetString(_productIdLC, bytes, IDX_PRODUCTIDLC, PRODUCTIDSIZE);
            // 装置名 タイプU
            SetString(_productIdUV, bytes, IDX_PRODUCTIDUV, PRODUCTIDSIZE);
            // ファームバージョン情報 タイプ L
            SetString(_versionLC, bytes, IDX_VERSIONLC, VERSIONSIZE);
            // ファームバージョン情報 タイプ U
            SetString(_versionUV, bytes, IDX_VERSIONUV, VERSIONSIZE);
            // プロダクトタイプ  1=LC,2=UV_VIS
            bytes[IDX_PRODUCTTYPE] = (byte)_productType;

            // Bytes 59 to 63 of the returned array stay zero, since no field is written there.
            return bytes;
        }
        #endregion

        #region Constructor

        /// <summary>
        /// 各オブジェクトの初期化（内容をブランクにする）
        /// </summary>
        public PdaInstInfo()
        {
            _vendorID = string.Empty;
            _productIdLC = string.Empty;
            _productIdUV = string.Empty;
            _versionLC = string.Empty;
            _versionUV = string.Empty;
            // This equals PRODUCTTYPE_LC, so an object built from a short buffer reports an LC
            // product.
            _productType = 1;   // 1=LC(デフォルト)
        }
        #endregion

        #region Utility

        /// <summary>
        /// byte配列を文字列に変換する
        /// </summary>
        /// <param name="bytes">文字列に変換するbyte配列</param>
        /// <param name="index">道程するbyteのポジション</param>
        /// <param name="count">長さ</param>
        /// <returns>NULL文字を省略した文字列</returns>
        private static string GetString(byte[] bytes, int index, int count)
        {
            // Exactly count bytes are decoded, and ASCII decoding turns any byte above 0x7F into
            // '?'.
            string str = Encoding.ASCII.GetString(bytes, index, count);
            int pos = str.IndexOf('\0');
            if (pos >= 0)
            {
                // Everything from the first NUL on is dropped, so "AB\0C" gives "AB"; with no NUL
                // all count characters are kept.
                str = str.Remove(pos);
            }
            return str;
        }

        /// <summary>
        /// 文字列をbyte配列に変換して、引数で指定されたindex番号の配列から指定された長さの
        /// byte配列を置き換える。
        /// </summary>
        /// <param name="s">変換元文字列</param>
        /// <param name="bytes">変換結果の保存先</param>
        /// <param name="index">変換結果の保存先の場所</param>
        /// <param name="length">指定の長さ</param>
        private static void SetString(string s, byte[] bytes, int index, int length)
        {
            // 指定された配列の指定された範囲内の型互換の値をすべて0に設定し、参照型の非初期化値を設定する
            Array.Clear(bytes, index, length);
            // 引数sが文字列でないかを判断する
            if (!string.IsNullOrEmpty(s))
            {
                // 指定された文字列のすべてまたは一部をbyteシーケンスにエンコード
                byte[] vendorBytes = Encoding.ASCII.GetBytes(s);
                // 配列長さを取得する
                int vendorLen = vendorBytes.Length;
                // The last byte of the field is kept for the zero that Array.Clear left, so a
                // 12-character vendor name in the 10-byte field is cut to 9 characters.
                if (vendorLen >= length)
                {
                    vendorLen = length - 1;
                }
                // 配列に変換した文字列を置き換える
                Array.Copy(vendorBytes, 0, bytes, index, vendorLen);
            }
        }
        #endregion
    }
}
