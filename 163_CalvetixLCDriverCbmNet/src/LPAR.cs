/*
 * Decodes and builds a parameter file made of a flag byte, a mode byte read into SlvMod, and then
 * six-byte records, each a 16-bit code followed by a float value, ended by 0xFFFF. FromByteArray
 * parses the records into a table of 393 floats indexed by code, with NaN for codes never seen,
 * and GetValue reads that table. CreateFile goes the other way, packing a list of LCPAR records
 * into a fresh file. Callers may also fill Buffer directly and then call Update.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LPARを扱います。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    public class LPAR
    {
        private const int CBMFILESIZE_LPAR = 2362;
        /// <summary>
        /// Codes at or above this value are skipped when parsing, and GetValue answers them with
        /// NaN.
        /// </summary>
        private const int MAX_PARAM = 393;

        private byte[] _baData;
        private byte _slvmod;

        /// <summary>
        /// Parsed values indexed by code. NaN marks a code not present in any buffer parsed so far.
        /// </summary>
        private float[] _data;

        /// <summary>
        /// default コンストラクタ
        /// </summary>
        public LPAR()
        {
            this._baData = null;
            this._slvmod = 0;

            this._data = new float[MAX_PARAM];
            for (int i = 0; i < MAX_PARAM; i++)
            {
                this._data[i] = Single.NaN;
            }
        }

        /// <summary>
        /// バイト配列からLPAR型クラスを作成します。
        /// </summary>
        /// <param name="buffer">埋め込む配列</param>
        /// <returns>LPARクラス</returns>
        public static LPAR FromByteArray(byte[] buffer)
        {
            // Parses with forceUpdate so that byte 0 does not need to be 1.
            LPAR lpar = new LPAR() { _baData = buffer };
            lpar.Update(true);

            return lpar;
        }

        /// <summary>
        /// バイト配列を作成します。
        /// </summary>
        /// <param name="slvmod">VIAL_SW情報</param>
        /// <param name="lcparams">LCPAR(2.2)に関する変更情報</param>
        /// <returns>LPAR情報のバイト配列</returns>
        public static byte[] CreateFile(int slvmod, List<LCPAR> lcparams)
        {
            byte[] baData;

            if (lcparams == null || lcparams.Count == 0)
            {
                // With no records, the file holds only byte 0 = 0, the mode byte and the
                // terminator: four bytes.
                baData = new byte[4];
                baData[1] = (byte)slvmod;
                baData[2] = 0xff;
                baData[3] = 0xff;

                return baData;
            }

            int count = lcparams.Count;

            // Two header bytes, six per record and two for the terminator. Three records give 24
            // bytes, with records at 2, 8 and 14 and 0xFFFF at 22.
            baData = new byte[(2 + 2) + count * 6];
            baData[1] = (byte)slvmod;

            int index = 2;

            foreach (LCPAR lcp in lcparams)
            {
                // Each LCPAR contributes its six bytes unchanged: the code in the first two, the
                // value in the last four.
                Array.Copy(lcp.ByteArray, 0, baData, index, 6);
                index += 6;
            }

            baData[index++] = 0xff;
            baData[index] = 0xff;

            return baData;
        }

        /// <summary>
        /// バイト配列に記載されたパラメータ情報を読み込みます。
        /// </summary>
        /// <param name="forceUpdate">trueの場合は_baData[0]=1に関係なく変換を行います。</param>
        public void Update(bool forceUpdate = false)
        {
            // 渡されたデータから全てのBaParamをコピーする

            if (this._baData == null)
            {
                return;
            }

            int len = this._baData.Length;
            // Buffers under 4 bytes are ignored; this check ensures the first code can be read.
            if (len < 4)
            {
                return;
            }

            // Without forceUpdate, parsing runs only when byte 0 equals 1. CreateFile leaves byte
            // 0 at zero.
            if (forceUpdate || (_baData[0] == 1))
            {
                this._slvmod = this._baData[1];
                int index = 2;

                int code = BitConverter.ToUInt16(this._baData, index);
                // Stops at the 0xFFFF terminator or when a full record no longer fits. With a
                // 10-byte buffer, the record at 2 is stored; then index 8 plus 6 exceeds 10 and
                // the loop ends.
                while (code != 0xffff && index + 6 <= len)
                {
                    if (code < MAX_PARAM)
                    {
                        // A later record for the same code overwrites an earlier one. Codes absent
                        // from this buffer keep whatever an earlier parse stored.
                        this._data[code] = BitConverter.ToSingle(this._baData, index + 2);
                    }
                    index += 6;
                    if (index + 6 > len)
                    {
                        break;
                    }
                    code = BitConverter.ToUInt16(this._baData, index);
                }
            }
        }

        /// <summary>
        /// 指定された測定項目値を取得する。
        /// </summary>
        /// <param name="code">NC-Command 2.2 の PARAM 番号。LPAR*で始まる略名が例。</param>
        /// <returns>PARAM 値。</returns>
        public float GetValue(int code)
        {
            if (0 <= code && code < MAX_PARAM)
            {
                return this._data[code];
            }

            return Single.NaN;
        }

        /// <summary>
        /// Bufferを取得するプロパティです。
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                if (this._baData == null)
                {
                    // Allocates a full-size zero buffer on first access, so callers can fill it
                    // and then call Update.
                    this._baData = new byte[CBMFILESIZE_LPAR];
                }

                return this._baData;
            }
        }

        /// <summary>
        /// SlvModを取得します。
        /// </summary>
        public byte SlvMod
        {
            get
            {
                return this._slvmod;
            }
            set
            {
                this._slvmod = value;
            }
        }
    }
}
