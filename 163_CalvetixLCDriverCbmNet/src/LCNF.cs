/*
 * Wraps a 4236-byte LCNF image and parses its sections into record objects at fixed offsets. Both
 * ways of building the object leave a buffer of at least 4236 bytes, so every section parser has
 * enough data. The sections are: twelve 48-byte St records from offset 2, a 34-byte I/O record,
 * two more St records, two 26-byte Op2 records, one 260-byte Op3 record and twelve more that end
 * exactly at 4236. Each property parses its section once and caches the object. Those objects hold
 * their own copies of the bytes, so changes made through their setters do not reach ToByteArray.
 */
using System;

namespace Calvetix.LCDriver.CbmNet {
    /// <summary>
    /// LCNFファイルクラス
    /// </summary>
    public class LCNF {

        #region 定数

        // データのファイルサイズ
        private const int CBMFILESIZE_LCNF = 4236;

        // Stデータのサイズ
        private const int STINFSIZE = 0x00000030;

        //Stデータの数
        private const int STINFNUM = 12;

        // Opデータのサイズ
        private const int OPINFSIZE = 0x00000022;

        // Op2データのサイズ
        private const int OP2INFSIZE = 0x0000001A;

        // Op3データのサイズ
        private const int DISPINFSIZE = 0x00000104;

        // length取得開始位置
        private const int IDX_LENGTH = 0x00000000;

        // stinf取得開始位置
        private const int IDX_STINF = 0x00000002;

        // opinf取得開始位置
        private const int IDX_OPINF = 0x00000242;

        // sclinf取得開始位置
        private const int IDX_SCLINF = 0x00000264;

        // chginf取得開始位置
        private const int IDX_CHGINF = 0x00000294;

        // op2inf取得開始位置
        private const int IDX_OP2INF = 0x000002C4;

        // op3inf取得開始位置
        private const int IDX_OP3INF = 0x0000033E;

        // dispcbminf取得開始位置
        private const int IDX_DISPCBMINF = 0x00000358;

        // dispinf取得開始位置
        private const int IDX_DISPINF = 0x0000045C;

        #endregion


        #region メンバ変数

        // データのバイト配列
        private byte[] _baData;

        // Object data
        /// <summary>親Stデータ</summary>
        private LcnfSt[] _stInf;

        /// <summary>I/Oデータ</summary>
        private LcnfOp _opInf;

        /// <summary>情報取得用Stデータ</summary>
        private LcnfSt _sclInf;

        /// <summary>Stデータ通信時間変更用</summary>
        private LcnfSt _cngInf;

        /// <summary>2.00データ</summary>
        private LcnfOp2 _op2Inf;

        /// <summary>3.00データ</summary>
        private LcnfOp2 _op3Inf;

        /// <summary>CBM用Stデータ</summary>
        private LcnfOp3 _dispCbmInf;

        /// <summary>取付装置名称</summary>
        private LcnfOp3[] _dispInf;

        #endregion


        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LCNF() {
            // An empty object holds only zeros, so Length reads 0 and each section parses to a
            // zeroed record.
            _baData = new byte[CBMFILESIZE_LCNF];
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data"></param>
        public LCNF(byte[] data)
        {
            // A short array is zero-padded into a new 4236-byte buffer. An array of 4236 bytes or
            // more is kept itself, not copied, so bytes past 4236 are returned by ToByteArray.
            if (data.Length < CBMFILESIZE_LCNF)
            {
                _baData = new byte[CBMFILESIZE_LCNF];
                Array.Copy(data, _baData, data.Length);
            }
            else
            {
                _baData = data;
            }
        }

        /// <summary>
        /// データの配列からLcnfオブジェクトを作成する
        /// </summary>
        /// <param name="buffer">Lcnfデータ</param>
        /// <returns>Lcnfオブジェクト</returns>
        public static LCNF FromByteArray(byte[] buffer) {

            // NULCHECK
            if(buffer == null) {
                // A null buffer gives an all-zero object rather than an exception.
                return new LCNF();
            }

            // new buffer
            byte[] baData = new byte[CBMFILESIZE_LCNF];

            // Copy Array
            int bytecount = buffer.Length;
            // Longer input is truncated, and shorter input is padded, so the object built here
            // always owns a buffer of exactly 4236 bytes.
            if (bytecount > CBMFILESIZE_LCNF)
            {
                bytecount = CBMFILESIZE_LCNF;
            }
            Array.Copy(buffer, baData, bytecount);

            return new LCNF(baData);
        }

        /// <summary>
        ///  LcnfオブジェクトからLcnfデータを取得する
        /// </summary>
        /// <returns></returns>
        public byte[] ToByteArray() {
            // Returns the bytes as loaded. The cached section objects are separate copies, so
            // edits made through them are not in this array.
            return (byte[])_baData.Clone();
        }

        #endregion


        #region メンバ

        /// <summary>
        /// LCNFデータのサイズ
        /// </summary>
        public ushort Length {
            get {
                // The stored length is read as it is and is not compared with the real size of the
                // buffer.
                return BitConverter.ToUInt16(_baData, IDX_LENGTH);
            }
        }

        /// <summary>
        /// St状態
        /// </summary>
        public LcnfSt[] StInf {
            get {
                if (_stInf == null) {
                    _stInf = new LcnfSt[STINFNUM];
                    for (int i = 0x00000000; i < STINFNUM; i++) {
                        // Record i starts at 2 + 48*i, so record 11 ends at 578, where OpInf
                        // begins. Because the buffer holds at least 4236 bytes, this call never
                        // returns null.
                        _stInf[i] = LcnfSt.FromByteArray(_baData, IDX_STINF + STINFSIZE * i);
                    }
                }

                // The cached array itself is returned, so a caller that replaces an element
                // changes what later calls see.
                return _stInf;
            }
        }

        /// <summary>
        /// I/O状態
        /// </summary>
        public LcnfOp OpInf {
            get {
                if (_opInf == null) {
                    _opInf = LcnfOp.FromByteArray(_baData, IDX_OPINF);
                }
                return _opInf;
            }
        }

        /// <summary>
        /// 情報・Stイベント受信時Class情報取得用
        /// </summary>
        public LcnfSt SclInf {
            get {
                if (_sclInf == null) {
                    _sclInf = LcnfSt.FromByteArray(_baData, IDX_SCLINF);
                }
                return _sclInf;
            }
        }

        /// <summary>
        /// Stデータ通信時 時間変更用Class情報
        /// </summary>
        public LcnfSt CngInf {
            get {
                if (_cngInf == null) {
                    _cngInf = LcnfSt.FromByteArray(_baData, IDX_CHGINF);
                }
                return _cngInf;
            }
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        public LcnfOp2 Op2Inf {
            get {
                if (_op2Inf == null) {
                    _op2Inf = LcnfOp2.FromByteArray(_baData, IDX_OP2INF);
                }
                return _op2Inf;
            }
        }

        /// <summary>
        /// LCNF Ver3.00 情報取得用
        /// </summary>
        public LcnfOp2 Op3Inf {
            get {
                if (_op3Inf == null) {
                    // This section is parsed with the LcnfOp2 layout from 0x33E and ends at 0x358,
                    // where DispCbmInf starts.
                    _op3Inf = LcnfOp2.FromByteArray(_baData, IDX_OP3INF);
                }
                return _op3Inf;
            }
        }

        /// <summary>
        /// CBM情報取得用
        /// </summary>
        public LcnfOp3 DispCbmInf {
            get {
                if (_dispCbmInf == null) {
                    _dispCbmInf = LcnfOp3.FromByteArray(_baData, IDX_DISPCBMINF);
                }
                return _dispCbmInf;
            }
        }

        /// <summary>
        /// 取付装置名称
        /// </summary>
        public LcnfOp3[] DispInf {
            get {
                if (_dispInf == null) {
                    _dispInf = new LcnfOp3[STINFNUM];
                    for (int i = 0x00000000; i < STINFNUM; i++) {
                        // Record i starts at 0x45C + 260*i. Record 11 spans 3976..4235, so the
                        // twelve records end exactly at the 4236-byte buffer size and no parse
                        // returns null.
                        _dispInf[i] = LcnfOp3.FromByteArray(_baData, IDX_DISPINF + (DISPINFSIZE * i));
                    }
                }
                return _dispInf;
            }
        }

        #endregion
    }
}
