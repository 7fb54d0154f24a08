/*
 * Converts a small device settings record between a byte buffer and typed fields: a 16-bit version
 * followed by five single-byte settings. FromByteArray fills a fresh instance, ToByteArray writes
 * the same layout back, and Clone gives an independent copy for editing, so a record that is read,
 * changed and written keeps its seven field bytes in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LFCファイルを扱います。
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    public class LFC2
    {
        /// <summary>
        /// Full record length in bytes. Only the first seven carry fields, and ToByteArray leaves
        /// the other twenty as zero.
        /// </summary>
        private const int CBMFILESIZE_LFC2 = 27;

        /// <summary>
        /// Bytes 0-1 of the record, in the host byte order that BitConverter uses.
        /// </summary>
        private ushort _version;
        /// <summary>
        /// Bytes 2 to 6 of the record, one setting per byte, in the order the fields are declared.
        /// </summary>
        private byte _parameter1;
        private byte _parameter2;
        private byte _parameter3;
        private byte _parameter4;
        private byte _parameter5;

        /// <summary>
        /// 機器-データ形式バージョンを取得or設定します。
        /// </summary>
        public ushort Version
        {
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Key Lockを取得or設定します。
        /// </summary>
        public byte KeyLock
        {
            get { return _parameter1; }
            set { _parameter1 = value; }
        }

        /// <summary>
        /// Log Eventを取得or設定します。
        /// </summary>
        public byte LogEvent
        {
            get { return _parameter2; }
            set { _parameter2 = value; }
        }

        /// <summary>
        /// T-Ready Waitを取得or設定します。
        /// </summary>
        public byte TReadyWait
        {
            get { return _parameter3; }
            set { _parameter3 = value; }
        }

        /// <summary>
        /// Sc.Rdy Rngを取得or設定します。
        /// </summary>
        public byte ScRdyRng
        {
            get { return _parameter4; }
            set { _parameter4 = value; }
        }

        /// <summary>
        /// Cell Rdy Rngを取得or設定します。
        /// </summary>
        public byte CellRdyRng
        {
            get { return _parameter5; }
            set { _parameter5 = value; }
        }

        /// <summary>
        /// バイト配列からLFC2クラスのインスタンスを作成します。
        /// </summary>
        /// <param name="buffer">データ配列</param>
        /// <returns>LFC2クラスのインスタンス</returns>
        /// <remarks>必ず初期値が設定された状態で返ります。</remarks>
        public static LFC2 FromByteArray(byte[] buffer)
        {
            // Starts from an all-zero instance, so each early return below still yields a usable
            // object instead of null.
            LFC2 ret = new LFC2();

            if (buffer == null)
            {
                return ret;
            }

            // A buffer shorter than the full 27 bytes is rejected as a whole, even if it holds the
            // seven field bytes. The caller then gets the zero defaults.
            if (buffer.Length < CBMFILESIZE_LFC2)
            {
                return ret;
            }

            ret._version = BitConverter.ToUInt16(buffer, 0);
            ret._parameter1 = buffer[2];
            ret._parameter2 = buffer[3];
            ret._parameter3 = buffer[4];
            ret._parameter4 = buffer[5];
            ret._parameter5 = buffer[6];
            return ret;
        }

        /// <summary>
        /// LFC2クラスのインスタンスからバイト配列を作成します。
        /// </summary>
        /// <returns>LFC2のバイト配列</returns>
        public byte[] ToByteArray()
        {
            // Sized to the full record so the receiver gets the length it expects.
            byte[] ret = new byte[CBMFILESIZE_LFC2];
            Array.Copy(BitConverter.GetBytes(_version), 0, ret, 0, sizeof(ushort));
            ret[2] = _parameter1;
            ret[3] = _parameter2;
            ret[4] = _parameter3;
            ret[5] = _parameter4;
            ret[6] = _parameter5;
            return ret;
        }

        /// <summary>
        /// インスタンスのmemberwiseコピーを作成する
        /// </summary>
        /// <returns>クローンオブジェクト</returns>
        public LFC2 Clone()
        {
            // Every field is a value type, so the shallow copy shares nothing with the source.
            return (LFC2)MemberwiseClone();
        }
    }
}
