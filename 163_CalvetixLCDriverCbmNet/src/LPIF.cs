/*
 * Reads and writes a 64-byte record holding the last system check result and its packed date and
 * time. Both ends of the record carry fixed 16-bit marker words, and FromByteArray accepts the
 * contents only when both match. The date and time travel as DOS-style packed 16-bit words,
 * converted by the two private helpers.
 */
using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LPIFファイル
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    public class LPIF
    {
        /// <summary>
        /// Marker words sit at offset 0 and at offset 62, the last two bytes of the record.
        /// </summary>
        private const int CBMFILESIZE_LPIF = 64;

        // マジックナンバー
        private const ushort LPIF_MAGIC0 = 0xF00D;
        private const ushort LPIF_MAGIC1 = 0xBEEF;

        private const int IDX_SC_LASTRESULT = 2;
        /// <summary>
        /// The packed time and date words occupy offsets 3 to 6, starting right after the result
        /// byte at an odd offset.
        /// </summary>
        private const int IDX_SC_LASTDATE   = 3;

        private byte _systemCheckLastResult;
        private DateTime _systemCheckLastDate;

        /// <summary>
        /// システムチェックの実施結果を取得・設定します。(INIで設定)
        /// </summary>
        public byte SystemCheckLastResult
        {
            get
            {
                return this._systemCheckLastResult;
            }
            set
            {
                this._systemCheckLastResult = value;
            }
        }

        /// <summary>
        /// システムチェック実施日を取得・設定します。
        /// </summary>
        public DateTime SystemCheckLastDate
        {
            get
            {
                return this._systemCheckLastDate;
            }
            set
            {
                this._systemCheckLastDate = value;
            }
        }

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public LPIF()
        {
            this._systemCheckLastResult = 0;
            // MinValue stands for no recorded date. A failed conversion also produces it.
            this._systemCheckLastDate = DateTime.MinValue;
        }

        /// <summary>
        /// バイトデータからLPIFクラスを作る。
        /// </summary>
        public static LPIF FromByteArray(byte[] buffer)
        {
            // Returned unchanged on any rejection, so callers get result 0 and MinValue instead of
            // null.
            LPIF retval = new LPIF();

            // データ長不正
            if (buffer == null || buffer.Length < CBMFILESIZE_LPIF)
            {
                return retval;
            }

            // マジック不正
            ushort magic0 = BitConverter.ToUInt16(buffer, 0);
            ushort magic1 = BitConverter.ToUInt16(buffer, CBMFILESIZE_LPIF-2);
            // Both markers must match. A buffer of the right length carrying any other values is
            // treated like an empty one.
            if (magic0 != LPIF_MAGIC0 || magic1 != LPIF_MAGIC1)
            {
                return retval;
            }

            // システムチェック実施結果
            retval._systemCheckLastResult = buffer[IDX_SC_LASTRESULT];
            // Reads the time word at offset 3 and the date word at offset 5.
            ushort wTime = BitConverter.ToUInt16(buffer, IDX_SC_LASTDATE);
            ushort wDate = BitConverter.ToUInt16(buffer, IDX_SC_LASTDATE+2);
            DosDateTimeToDateTime(wDate, wTime, out retval._systemCheckLastDate);

            return retval;
        }

        /// <summary>
        /// LPIFをバイト配列に変換します
        /// </summary>
        public byte[] ToByteArray()
        {
            // Bytes not assigned below stay zero.
            byte[] retval = new byte[CBMFILESIZE_LPIF];

            // マジック
            Array.Copy(BitConverter.GetBytes(LPIF_MAGIC0), 0, retval, 0, sizeof(ushort));
            Array.Copy(BitConverter.GetBytes(LPIF_MAGIC1), 0, retval, CBMFILESIZE_LPIF-2, sizeof(ushort));

            // システムチェック実施結果
            retval[IDX_SC_LASTRESULT] = this._systemCheckLastResult;
            ushort wTime;
            ushort wDate;
            DateTimeToDosDateTime(this._systemCheckLastDate, out wTime, out wDate);
            Array.Copy(BitConverter.GetBytes(wDate), 0, retval, IDX_SC_LASTDATE, sizeof(ushort));
            Array.Copy(BitConverter.GetBytes(wTime), 0, retval, IDX_SC_LASTDATE+2, sizeof(ushort));

            return retval;
        }

        // 日付時刻クラスに変換
        private static void DosDateTimeToDateTime(ushort wDate, ushort wTime, out DateTime dateTime)
        {
            // In the date word, bits 9-15 hold years since 1980, bits 5-8 the month and bits 0-4
            // the day. A zero word gives month 0 and day 0, which DateTime rejects, so the result
            // becomes MinValue.
            int year   = (wDate >> 9 & 0x007f) + 1980;
            int month  = (wDate >> 5 & 0x000f);
            int day    = (wDate & 0x001f);

            // In the time word, bits 11-15 hold the hour, bits 5-10 the minute and bits 0-4 half
            // the seconds. For example, 0x0821 gives hour 1, minute 1 and second 2.
            int hour   = (wTime >> 11 & 0x001f);
            int minute = (wTime >> 5  & 0x003f);
            int second = (wTime & 0x001f) * 2;

            // Any field combination that DateTime cannot represent, such as month 13 or hour 25,
            // falls back to MinValue instead of throwing to the caller.
            try
            {
                dateTime = new DateTime( year, month, day, hour, minute, second );
            }
            catch ( Exception )
            {
                dateTime = DateTime.MinValue;
            }

            return;
        }

        // 日付時刻を変換。
        private static void DateTimeToDosDateTime(DateTime dateTime, out ushort wDate, out ushort wTime)
        {
            // Years before 1980, including MinValue, are written as zero words, which read back
            // as MinValue. The 0x7F mask keeps only years 1980 to 2107 correct.
            if (dateTime.Year < 1980)
            {
                wDate = 0;
                wTime = 0;
                return;
            }
            uint year   = (ushort)(dateTime.Year-1980);
            uint month  = (ushort)(dateTime.Month);
            uint day    = (ushort)(dateTime.Day);

            uint hour   = (ushort)(dateTime.Hour);
            uint minute = (ushort)(dateTime.Minute);
            // Seconds are halved for storage, so an odd second loses one: 37 is stored as 18 and
            // decodes as 36.
            uint second = (ushort)(dateTime.Second / 2);

            wDate = (ushort)(((year & 0x007f) << 9) | ((month & 0x000f) << 5) | (day & 0x001f));
            wTime = (ushort)(((hour & 0x001f) << 11) | ((minute & 0x003f) << 5) | (second & 0x001f));
        }
    } // public class LPIF
}
