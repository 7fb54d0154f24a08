/*
 * Converts a twelve-byte test settings record between a byte buffer and typed fields: a 16-bit
 * version in bytes 0-1 followed by ten single-byte parameters in bytes 2 to 11. FromByteArray
 * fills a fresh instance from the buffer, ToByteArray writes the same layout back, and Clone gives
 * an independent copy. A record that is read, edited and written therefore keeps every byte
 * position.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LFCTファイルを扱います。
    /// </summary>
    /// <remarks>
    /// テストメソッド、LDOMAIN::ProList0 の項目 1.9 での設定ファイルのことです。
    /// また、TESTCMDファイルのLTRPパラメータ(構成10の項目2.2)の設定ファイルのことです。
    /// </remarks>
    public class LFCT
    {
        /// <summary>
        /// Exact record length: two version bytes plus ten parameter bytes, with no padding.
        /// </summary>
        private const int CBMFILESIZE_LFCT = 12;

        /// <summary>
        /// Read and written with BitConverter, so it is in host byte order.
        /// </summary>
        private ushort _version;
        /// <summary>
        /// Parameter N is stored at byte N + 1 of the record. For example, _parameter1 is at byte 2
        /// and _parameter10 is at byte 11.
        /// </summary>
        private byte _parameter1;
        private byte _parameter2;
        private byte _parameter3;
        private byte _parameter4;
        private byte _parameter5;
        private byte _parameter6;
        private byte _parameter7;
        private byte _parameter8;
        private byte _parameter9;
        private byte _parameter10;

        /// <summary>
        /// Versionを取得or設定します。
        /// </summary>
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Parameter1を取得or設定します。
        /// </summary>
        public byte Parameter1
        {
            get { return _parameter1; }
            set { _parameter1 = value; }
        }

        /// <summary>
        /// Parameter2を取得or設定します。
        /// </summary>
        public byte Parameter2
        {
            get { return _parameter2; }
            set { _parameter2 = value; }
        }

        /// <summary>
        /// Parameter3を取得or設定します。
        /// </summary>
        public byte Parameter3
        {
            get { return _parameter3; }
            set { _parameter3 = value; }
        }

        /// <summary>
        /// Parameter4を取得or設定します。
        /// </summary>
        public byte Parameter4
        {
            get { return _parameter4; }
            set { _parameter4 = value; }
        }

        /// <summary>
        /// Parameter5を取得or設定します。
        /// </summary>
        public byte Parameter5
        {
            get { return _parameter5; }
            set { _parameter5 = value; }
        }

        /// <summary>
        /// Parameter6を取得or設定します。
        /// </summary>
        public byte Parameter6
        {
            get { return _parameter6; }
            set { _parameter6 = value; }
        }

        /// <summary>
        /// Parameter7を取得or設定します。
        /// </summary>
        public byte Parameter7
        {
            get { return _parameter7; }
            set { _parameter7 = value; }
        }

        /// <summary>
        /// Parameter8を取得or設定します。
        /// </summary>
        public byte Parameter8
        {
            get { return _parameter8; }
            set { _parameter8 = value; }
        }

        /// <summary>
        /// Parameter9を取得or設定します。
        /// </summary>
        public byte Parameter9
        {
            get { return _parameter9; }
            set { _parameter9 = value; }
        }

        /// <summary>
        /// Parameter10を取得or設定します。
        /// </summary>
        public byte Parameter10
        {
            get { return _parameter10; }
            set { _parameter10 = value; }
        }

        /// <summary>
        /// バイト配列からLFCTクラスのインスタンスを作成します。
        /// </summary>
        /// <param name="buffer">データ配列</param>
        /// <returns>LFCTクラスのインスタンス</returns>
        /// <remarks>必ず初期値が設定された状態で返ります。</remarks>
        public static LFCT FromByteArray(byte[] buffer)
        {
            // Fields start at zero, so a null or short buffer yields an all-zero record instead of
            // null or an exception.
            LFCT ret = new LFCT();

            if (buffer == null)
            {
                return ret;
            }

            // All twelve bytes are needed. A shorter buffer is not read partially, not even the
            // version.
            if (buffer.Length < CBMFILESIZE_LFCT)
            {
                return ret;
            }

            // Only bytes 0 to 11 are read. Any bytes past index 11 in a longer buffer are ignored.
            ret._version = BitConverter.ToUInt16(buffer, 0);
            ret._parameter1 = buffer[2];
            ret._parameter2 = buffer[3];
            ret._parameter3 = buffer[4];
            ret._parameter4 = buffer[5];
            ret._parameter5 = buffer[6];
            ret._parameter6 = buffer[7];
            ret._parameter7 = buffer[8];
            ret._parameter8 = buffer[9];
            ret._parameter9 = buffer[10];
            ret._parameter10 = buffer[11];
            return ret;
        }

        /// <summary>
        /// LFCTクラスのインスタンスからバイト配列を作成します。
        /// </summary>
        /// <returns>LFCTのバイト配列</returns>
        public byte[] ToByteArray()
        {
            // Each of the twelve bytes is assigned below, so the output is fully determined by the
            // version and the ten parameters.
            byte[] ret = new byte[CBMFILESIZE_LFCT];
            Array.Copy(BitConverter.GetBytes(_version), 0, ret, 0, sizeof(ushort));
            ret[2] = _parameter1;
            ret[3] = _parameter2;
            ret[4] = _parameter3;
            ret[5] = _parameter4;
            ret[6] = _parameter5;
            ret[7] = _parameter6;
            ret[8] = _parameter7;
            ret[9] = _parameter8;
            ret[10] = _parameter9;
            ret[11] = _parameter10;
            return ret;
        }

        /// <summary>
        /// インスタンスのmemberwiseコピーを作成する
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public LFCT Clone()
        {
            // The fields are a ushort and bytes, so the copy is fully independent of the source,
            // and changing one does not affect the other.
            return (LFCT)MemberwiseClone();
        }
    }
}
