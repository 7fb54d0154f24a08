/*
 * Wraps a raw monitor snapshot of at least 1615 bytes and reads status values from fixed byte
 * offsets in it. Callers fill the array through Buffer, then read typed values through the named
 * properties or through the Get helpers with an explicit offset. The public flag constants are
 * tested against the status words. A separate wait counter, changed under a lock on the instance,
 * tracks pending snapshot results and is kept at zero or above.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LMONを扱います。
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt32(System.Byte[],System.Int32)")]
    public class LMON
    {
        //SILST
        public const uint SILST_INSTALED = 1;
        /// <summary>
        /// Each SILST value is a single bit, tested with a bitwise AND against the SILST property
        /// byte, so several can be set at once.
        /// </summary>
        public const uint SILST_INJECT   = 2;
        public const uint SILST_TRANSMIT = 4;
        public const uint SILST_RINSE    = 8;
        public const uint SILST_ERROR    = 0x20;
        public const uint SILST_STOP     = 0x40;

        //STATUS1
        public const uint STATUS1_READY     = 0x00000001;
        /// <summary>
        /// STATUS1 masks are single bits of the 32-bit STATUS1 word. For example, (STATUS1 &amp;
        /// STATUS1_RUN) != 0 tests bit 2.
        /// </summary>
        public const uint STATUS1_CTONOTREADY = 0x00000002;     // 2008/02/15 chg start for CTO
        public const uint STATUS1_RUN       = 0x00000004;
        public const uint STATUS1_PAUSE     = 0x00000008;
        public const uint STATUS1_HOLD      = 0x00000020;
        public const uint STATUS1_ERROR     = 0x00000040;
        public const uint STATUS1_ACTIVATE  = 0x00000100;
        public const uint STATUS1_PURGE     = 0x00000800; //パージ実行中
        public const uint STATUS1_WAITCTO   = 0x00004000;
        public const uint STATUS1_SLEEP     = 0x00008000; //スリープ
        public const uint STATUS1_WARNING   = 0x00010000;
        public const uint STATUS1_PUMPAON   = 0x00040000; // 2008/02/15 add for CTO
        public const uint STATUS1_PUMPBON   = 0x00080000; // 2008/02/15 add for CTO
        public const uint STATUS1_PUMPCON   = 0x00100000; // 2008/02/15 add for CTO
        public const uint STATUS1_PUMPDON   = 0x00200000; // 2008/02/15 add for CTO
        public const uint STATUS1_CTOAON    = 0x04000000; // 2008/02/15 add for CTO
        public const uint STATUS1_CTOBON    = 0x08000000; // 2008/02/15 add for CTO
        public const uint STATUS1_CTOCON    = 0x10000000; // 2008/02/15 add for CTO
        public const uint STATUS1_CTODON    = 0x20000000; // 2008/02/15 add for CTO

        //STATUS2
        public const uint STATUS2_PPURGING_A    = 0x0001; //プランジャーパージ実行中
        /// <summary>
        /// STATUS2 masks test the STATUS2 word the same way. The four PPURGING values are bits 0 to
        /// 3, and the IPURGING values are the top five bits.
        /// </summary>
        public const uint STATUS2_PPURGING_B    = 0x0002; //プランジャーパージ実行中
        public const uint STATUS2_PPURGING_C    = 0x0004; //プランジャーパージ実行中
        public const uint STATUS2_PPURGING_D    = 0x0008; //プランジャーパージ実行中
        public const uint STATUS2_PUMPON        = 0x0020;
        public const uint STATUS2_OVENON        = 0x0040;
        public const uint STATUS2_INJECT_READY  = 0x080000; // 2008/02/15 add for CTO
        public const uint STATUS2_IPURGING_R0   = 0x08000000;
        public const uint STATUS2_IPURGING_R1   = 0x10000000;
        public const uint STATUS2_IPURGING_R2   = 0x20000000;
        public const uint STATUS2_IPURGING_RNS  = 0x40000000;
        public const uint STATUS2_IPURGING_INJ  = 0x80000000; //インジェクタ内パージ実行中

        /// <summary>
        /// Byte offsets into the snapshot. Multi-byte fields at these offsets are read with
        /// BitConverter, in host byte order.
        /// </summary>
        private const int IDX_SILST = 19;
        private const int IDX_SILRACK = 378;
        private const int IDX_POSTATUS = 384;
        private const int IDX_VIAL = 417;
        private const int IDX_INJECT = 424;
        private const int IDX_SCANST0 = 427;
        private const int IDX_SCANST1 = 428;
        private const int IDX_SCANST2 = 429;

        /// <summary>
        /// STATUS1 to STATUS3 are consecutive 4-byte words at 587, 591 and 595. STATUS4 to STATUS6
        /// are likewise consecutive at 1199, 1203 and 1207.
        /// </summary>
        private const int IDX_STATUS1 = 587;
        private const int IDX_STATUS2 = 591;
        private const int IDX_STATUS3 = 595;
        private const int IDX_STATUS4 = 1199;
        private const int IDX_STATUS5 = 1203;
        private const int IDX_STATUS6 = 1207;
        private const int IDX_STATUS7 = 1567;

        /// <summary>
        /// RIDSTATUS sits far below the other RID words. All three are 32-bit reads.
        /// </summary>
        private const int IDX_RIDSTATUS = 285;
        private const int IDX_RIDASTATUS = 1559;
        private const int IDX_RIDBSTATUS = 1563;

        /// <summary>
        /// Offsets of the 16-bit values returned by GetBuffNum, indexed by channel number 0 to 10.
        /// The first seven are two bytes apart starting at 430, and the last four start at 1211,
        /// right after STATUS6.
        /// </summary>
        private static readonly int[] IDX_MON_LBUF = { 430, 432, 434, 436, 438, 440, 442, 1211, 1213, 1215, 1217 };

        private const int IDX_OVERLAPID = 1066;

        /// <summary>
        /// The system name spans SYSTEMNAMESIZE bytes from this offset, ending at byte 1454.
        /// </summary>
        private const int IDX_SYSTEMNAME = 1439;
        private const int IDX_CHANGERSTACK1 = 875;
        private const int IDX_CHANGERSTACK2 = 876;
        private const int IDX_CHANGERSTACK3 = 877;
        private const int IDX_CHANGERSTACK4 = 878;

        /// <summary>
        /// The six rack bytes are consecutive from 1193 to 1198, just below STATUS4.
        /// </summary>
        private const int IDX_LRACKID = 1193;  // CBM-208LCユニット左ラックID状態
        private const int IDX_MRACKID = 1194;  // CBM-208LCユニット中ラックID状態
        private const int IDX_RRACKID = 1195;  // CBM-208LCユニット右ラックID状態
        private const int IDX_LRACKDEF = 1196; // CBM-208LCユニット左ラックデフォルト
        private const int IDX_MRACKDEF = 1197; // CBM-208LCユニット中ラックデフォルト
        private const int IDX_RRACKDEF = 1198; // CBM-208LCユニット右ラックデフォルト

        private const int SYSTEMNAMESIZE = 16;

        /// <summary>
        /// Every offset above, including the furthest read (STATUS7, ending at byte 1570), lies
        /// inside this size. The named properties therefore stay in range for any instance,
        /// whichever constructor built it.
        /// </summary>
        private const int CBMFILESIZE_LMON = 1615;
        /// <summary>
        /// Pending result counter. Changes go through lock(this), and its value never goes below
        /// zero.
        /// </summary>
        private int _waitCount = 0;

        private byte[] _baData;
        /// <summary>
        /// Actual storage length, never less than CBMFILESIZE_LMON.
        /// </summary>
        private int _size;

        /// <summary>
        /// LMONクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>ストレージサイズはLMONファイルサイズ。</remarks>
        public LMON()
        {
            this._waitCount = 0;

            this._size = CBMFILESIZE_LMON;

            this._baData = new byte[this._size];
        }

        /// <summary>
        /// ストレージサイズを引数にして、LMONクラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// <para>ストレージサイズはLMONファイルサイズ以上を指定してください。指定されたサイズがファイルサイズバイト未満である場合は、ファイルサイズバイトで初期化されます。</para>
        /// </remarks>
        public LMON(int size)
        {
            this._waitCount = 0;

            this._size = size;

            // Requests below the file size are raised to it; for example, LMON(1000) allocates
            // 1615 bytes. Larger sizes are kept as given, and the extra bytes are simply unused by
            // the named properties.
            if (this._size < CBMFILESIZE_LMON)
            {
                this._size = CBMFILESIZE_LMON;
            }

            this._baData = new byte[this._size];
        }

        /// <summary>
        /// LMONファイルの結果待ち回数をデクリメントします。
        /// </summary>
        public void DecrementWaitCount()
        {
            // Locks the instance so this decrement and the WaitCount setter do not interleave.
            // Decrementing at zero leaves it at zero instead of going negative.
            lock (this)
            {
                this._waitCount--;
                if (this._waitCount < 0)
                {
                    this._waitCount = 0;
                }
            }
        }

        /// <summary>
        /// 指定した位置から4バイト整数を取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public int GetI4(int index)
        {
            // The offset is not checked against the layout. It must leave four bytes inside the
            // buffer, or BitConverter throws.
            return BitConverter.ToInt32(this._baData, index);
        }

        /// <summary>
        /// 指定した位置から1バイト整数を取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public sbyte GetI1(int index)
        {
            // Reinterprets the raw byte as signed, so 0xFF reads as -1 and 0x7F as 127.
            return (sbyte)(this._baData[index]);
        }

        /// <summary>
        /// 指定した位置から1バイト符号なし整数を取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public byte GetUI1(int index)
        {
            return this._baData[index];
        }

        /// <summary>
        /// 指定した位置から2バイト整数を取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public short GetI2(int index)
        {
            // Signed two-byte read at any offset, without a range check, like the other Get
            // helpers.
            return BitConverter.ToInt16(this._baData, index);
        }

        /// <summary>
        /// 指定した位置から2バイト符号なし整数を取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public ushort GetUI2(int index)
        {
            return BitConverter.ToUInt16(this._baData, index);
        }

        public ushort GetBuffNum(int chNo)
        {
            // chNo must be 0 to 10, the range of the offset table. It selects an offset, and two
            // bytes there are read as unsigned.
            return this.GetUI2(IDX_MON_LBUF[chNo]);
        }

        public uint GetUI4(int index)
        {
            // Unsigned four-byte read at any offset, with no range check, matching the
            // fixed-offset status properties.
            return BitConverter.ToUInt32(this._baData, index);
        }

        /// <summary>
        /// 指定した位置からの4バイトを単精度浮動小数点型に変換し、取得します。
        /// </summary>
        /// <param name="index">取得開始位置</param>
        public float GetR4(int index)
        {
            // Reinterprets four bytes as an IEEE single-precision float in host byte order.
            return BitConverter.ToSingle(this._baData, index);
        }

        /// <summary>
        /// バファーそのものを取得するプロパティ
        /// </summary>
        public byte[] Buffer
        {
            get
            {
                // Returns the live storage array, not a copy. Writing into it changes what every
                // property and Get helper reads.
                return this._baData;
            }
        }

        /// <summary>
        /// LMONファイルの結果待ち回数を取得・設定します。
        /// </summary>
        public int WaitCount
        {
            // The getter reads without the lock. The setter ignores negative values and leaves the
            // count unchanged.
            get
            {
                return this._waitCount;
            }
            set
            {
                lock (this)
                {
                    if (0 <= value)
                    {
                        this._waitCount = value;
                    }
                }
            }
        }

        /// <summary>
        /// SILSTを取得するプロパティ
        /// </summary>
        public byte SILST
        {
            get
            {
                return this._baData[IDX_SILST];
            }
        }

        // 2007/12/04 add start
        /// <summary>
        /// SILRACKを取得するプロパティ
        /// </summary>
        public byte SILRACK
        {
            get
            {
                return this._baData[IDX_SILRACK];
            }
        }

        /// <summary>
        /// INJECTを取得するプロパティ
        /// </summary>
        public byte INJECT
        {
            get
            {
                return this._baData[IDX_INJECT];
            }
        }

        /// <summary>
        /// SCANST0を取得するプロパティ
        /// </summary>
        public byte SCANST0
        {
            get
            {
                return this._baData[IDX_SCANST0];
            }
        }

        /// <summary>
        /// SCANST1を取得するプロパティ
        /// </summary>
        public byte SCANST1
        {
            get
            {
                return this._baData[IDX_SCANST1];
            }
        }

        /// <summary>
        /// SCANST2を取得するプロパティ
        /// </summary>
        public byte SCANST2
        {
            get
            {
                return this._baData[IDX_SCANST2];
            }
        }

        /// <summary>
        /// VIALを取得するプロパティ
        /// </summary>
        public int VIAL
        {
            get
            {
                // Reads a signed 16-bit value and widens it to int, so the bytes FF FF give -1.
                return BitConverter.ToInt16(this._baData, IDX_VIAL);
            }
        }

        /// <summary>
        /// STATUS1を取得するプロパティ
        /// </summary>
        public uint STATUS1
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS1);
            }
            set
            {
                // Writes the four bytes in host byte order at the STATUS1 offset. This is the only
                // named property that changes the buffer.
                Array.Copy(BitConverter.GetBytes(value), 0, this._baData, IDX_STATUS1, sizeof(uint));
            }
        }

        /// <summary>
        /// STATUS2を取得するプロパティ
        /// </summary>
        public uint STATUS2
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS2);
            }
        }

        /// <summary>
        /// STATUS3を取得するプロパティ
        /// </summary>
        public uint STATUS3
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS3);
            }
        }

        /// <summary>
        /// STATUS4を取得するプロパティ
        /// </summary>
        public uint STATUS4
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS4);
            }
        }

        /// <summary>
        /// STATUS5を取得するプロパティ
        /// </summary>
        public uint STATUS5
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS5);
            }
        }

        /// <summary>
        /// STATUS6を取得するプロパティ
        /// </summary>
        public uint STATUS6
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS6);
            }
        }

        /// <summary>
        /// STATUS7を取得するプロパティ
        /// </summary>
        public uint STATUS7
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_STATUS7);
            }
        }

        /// <summary>
        /// RID状態を取得するプロパティ
        /// </summary>
        public uint RIDSTATUS
        {
            get
            {
                // Four-byte read at offset 285, inside the range before the SILRACK byte.
                return BitConverter.ToUInt32(this._baData, IDX_RIDSTATUS);
            }
        }

        /// <summary>
        /// RID-A状態を取得するプロパティ
        /// </summary>
        public uint RIDASTATUS
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_RIDASTATUS);
            }
        }

        /// <summary>
        /// RID-B状態を取得するプロパティ
        /// </summary>
        public uint RIDBSTATUS
        {
            get
            {
                return BitConverter.ToUInt32(this._baData, IDX_RIDBSTATUS);
            }
        }

        /// <summary>
        /// CHANGERSTACK1を取得するプロパティ
        /// </summary>
        public byte CHANGERSTACK1
        {
            get
            {
                return this._baData[IDX_CHANGERSTACK1];
            }
        }

        /// <summary>
        /// CHANGERSTACK2を取得するプロパティ
        /// </summary>
        public byte CHANGERSTACK2
        {
            get
            {
                return this._baData[IDX_CHANGERSTACK2];
            }
        }

        /// <summary>
        /// CHANGERSTACK3を取得するプロパティ
        /// </summary>
        public byte CHANGERSTACK3
        {
            get
            {
                return this._baData[IDX_CHANGERSTACK3];
            }
        }

        /// <summary>
        /// CHANGERSTACK4を取得するプロパティ
        /// </summary>
        public byte CHANGERSTACK4
        {
            get
            {
                return this._baData[IDX_CHANGERSTACK4];
            }
        }

        /// <summary>
        /// LRACKIDを取得するプロパティ
        /// </summary>
        public byte LRACKID
        {
            get
            {
                return this._baData[IDX_LRACKID];
            }
        }

        /// <summary>
        /// MRACKIDを取得するプロパティ
        /// </summary>
        public byte MRACKID
        {
            get
            {
                return this._baData[IDX_MRACKID];
            }
        }

        /// <summary>
        /// RRACKIDを取得するプロパティ
        /// </summary>
        public byte RRACKID
        {
            get
            {
                return this._baData[IDX_RRACKID];
            }
        }

        /// <summary>
        /// LRACKDEFを取得するプロパティ
        /// </summary>
        public byte LRACKDEF
        {
            get
            {
                return this._baData[IDX_LRACKDEF];
            }
        }

        /// <summary>
        /// MRACKDEFを取得するプロパティ
        /// </summary>
        public byte MRACKDEF
        {
            get
            {
                return this._baData[IDX_MRACKDEF];
            }
        }

        /// <summary>
        /// RRACKDEFを取得するプロパティ
        /// </summary>
        public byte RRACKDEF
        {
            get
            {
                return this._baData[IDX_RRACKDEF];
            }
        }

        /// <summary>
        /// SYSTEMNAMEを取得するプロパティ
        /// </summary>
        public string SYSTEM_NAME
        {
            get
            {
                // Decodes the 16 name bytes as ASCII, cuts at the first NUL and substitutes "---"
                // when nothing remains. A zero-filled region therefore reads as "---", and a name
                // filling all 16 bytes keeps every character.
                string systemName = Encoding.ASCII.GetString(this._baData, IDX_SYSTEMNAME, SYSTEMNAMESIZE);
                int idx = systemName.IndexOf('\0');
                if (idx >= 0)
                {
                    systemName = systemName.Remove(idx);
                }

                if (String.IsNullOrEmpty(systemName))
                {
                    systemName = "---";
                }
                return systemName;
            }
        }

        /// <summary>
        /// OVERLAPIDを取得するプロパティ
        /// </summary>
        public ushort OVERLAPID
        {
            get
            {
                return BitConverter.ToUInt16(this._baData, IDX_OVERLAPID);
            }
        }
        // 2007/12/04 add end

        // 状態＋ビジー状態
        /// <summary>
        /// 状態＋ビジー状態を取得するプロパティ
        /// </summary>
        public byte PO_STATUS
        {
            get
            {
                // Raw byte; SLVMOD below extracts two of its bits.
                return this._baData[IDX_POSTATUS];
            }
        }

        // バルブスイッチの状態
        /// <summary>
        /// バルブスイッチの状態を取得するプロパティ
        /// </summary>
        public int SLVMOD
        {
            get
            {
                // Takes bits 5 and 6 of PO_STATUS as a value from 0 to 3. For example, 0x45 gives
                // (0x45 & 0x60) >> 5 = 2, and 0x65 gives 3.
                return (this.PO_STATUS & 0x60) >> 5;
            }
        }
    }
}
