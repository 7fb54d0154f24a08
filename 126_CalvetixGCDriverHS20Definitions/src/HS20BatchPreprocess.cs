/*
 * Holds the settings for one batch preprocess run and packs them into a fixed 96-byte block. The
 * constructor fills every field with a default. GetBytes writes the fields in declaration order
 * with BitConverter, so the byte order is the machine's. The two nested enums are backed by
 * UInt16, which is what lets each be written as two bytes. The private FromBytes reads the same
 * offsets back, except the vial number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.HS20Definitions
{
    /// <summary>
    /// Marked serializable so the settings object can be stored or passed through .NET
    /// serialization as a whole.
    /// </summary>
    [Serializable]
    public class HS20BatchPreprocess
    {
        /// <summary>
        /// Backed by UInt16 because GetBytes writes the mode as a two-byte value at offset 2.
        /// </summary>
        public enum ProcessMode : UInt16 
        { 
            /// <summary>
            /// ループモード
            /// </summary>
            LoopMode = 0x0000,
            /// <summary>
            /// トラップモード
            /// </summary>
            TrapMode = 0x0001
        };

        /// <summary>
        /// Zero turns agitation off; the nonzero levels run from 1 to 5, and only levels 1, 3 and 5
        /// carry named speeds in their comments.
        /// </summary>
        public enum AgitateMode : UInt16
        {
            /// <summary>
            /// 撹拌しない
            /// </summary>
            Off = 0x0000,
            /// <summary>
            /// 低速撹拌
            /// </summary>
            Level1 = 0x0001,
            Level2 = 0x0002,
            /// <summary>
            /// 中速撹拌
            /// </summary>
            Level3 = 0x0003,
            Level4 = 0x0004,
            /// <summary>
            /// 高速撹拌
            /// </summary>
            Level5 = 0x0005
        }
        /// <summary>
        /// バッチ対象バイアル番号
        /// </summary>
        public UInt16 VialNumber { get; set; }

        /// <summary>
        /// ループ or トラップ
        /// </summary>
        public ProcessMode Mode { get; set; }
        /// <summary>
        /// オーブン設定温度
        /// </summary>
        public Int32 OvenTemp { get; set; }
        /// <summary>
        /// バルブオーブン設定温度
        /// </summary>
        public Int32 ValveTemp { get; set; }
        /// <summary>
        /// トランスファライン設定温度
        /// </summary>
        public Int32 TransferTemp { get; set; }
        /// <summary>
        /// トラップ冷却水準温度
        /// </summary>
        public Int32 TrapCoolTemp { get; set; }
        /// <summary>
        /// トラップ待機水準温度
        /// </summary>
        public Int32 TrapWaitTemp { get; set; }
        /// <summary>
        /// トラップ加熱水準温度
        /// </summary>
        public Int32 TrapHeatTemp { get; set; }
        /// <summary>
        /// 撹拌モード
        /// </summary>
        public AgitateMode AgitateLevel { get; set; }
        /// <summary>
        /// ＭＨＩ繰り返し回数。
        /// </summary>
        public UInt16 MHICount { get; set; }
        /// <summary>
        /// オーブン平衡時間
        /// </summary>
        public UInt32 OvenEquilTime { get; set; }
        /// <summary>
        /// 加圧時間
        /// </summary>
        public UInt32 PressTime { get; set; }
        /// <summary>
        /// 加圧平衡時間
        /// </summary>
        public UInt32 PressEquilTime { get; set; }
        /// <summary>
        /// ニードルフラッシュ時間
        /// </summary>
        public UInt32 NeedleFlushTime { get; set; }
        /// <summary>
        /// ベント時間
        /// </summary>
        public UInt32 VentTime { get; set; }
        /// <summary>
        /// ベント平衡時間
        /// </summary>
        public UInt32 VentEquilTime { get; set; }
        /// <summary>
        /// 注入時間
        /// </summary>
        public UInt32 InjectTime { get; set; }
        /// <summary>
        /// ドライバージ時間
        /// </summary>
        public UInt32 DryPurgeTime { get; set; }
        /// <summary>
        /// サイクルタイム
        /// </summary>
        public UInt32 CycleTime { get; set; }

        /// <summary>
        /// Defaults sent by GetBytes unless a caller overwrites them: vial 1, loop mode, agitation
        /// off and one repeat. Temperatures are signed integers, e.g. -25000 for trap cooling.
        /// Every time is 12000 except oven equilibration (30000) and cycle time (120000).
        /// </summary>
        public HS20BatchPreprocess()
        {
            VialNumber = 1;
            Mode = ProcessMode.LoopMode;
            OvenTemp = 25000;
            ValveTemp = 25000;
            TransferTemp = 25000;
            TrapCoolTemp = -25000;
            TrapWaitTemp = 25000;
            TrapHeatTemp = 250000;
            AgitateLevel = AgitateMode.Off;
            MHICount = 1;
            OvenEquilTime = 30000;
            PressTime = 12000;
            PressEquilTime = 12000;
            NeedleFlushTime = 12000;
            VentTime = 12000;
            VentEquilTime = 12000;
            InjectTime = 12000;
            DryPurgeTime = 12000;
            CycleTime = 120000;
        }

        /// <summary>
        /// Offsets: 0 vial, 2 mode, 4 to 24 the six Int32 temperatures, 28 agitate level, 30 MHI
        /// count, and 32 to 64 the nine UInt32 times, ending at byte 68. Adding the 28 zero bytes
        /// gives 96 in total.
        /// </summary>
        public byte[] GetBytes()
        {
            byte[] bData = null;

            IEnumerable<byte> data = BitConverter.GetBytes(VialNumber);
            data = data.Concat(BitConverter.GetBytes((UInt16)Mode));
            data = data.Concat(BitConverter.GetBytes(OvenTemp));
            data = data.Concat(BitConverter.GetBytes(ValveTemp));
            data = data.Concat(BitConverter.GetBytes(TransferTemp));
            data = data.Concat(BitConverter.GetBytes(TrapCoolTemp));
            data = data.Concat(BitConverter.GetBytes(TrapWaitTemp));
            data = data.Concat(BitConverter.GetBytes(TrapHeatTemp));
            data = data.Concat(BitConverter.GetBytes((UInt16)AgitateLevel));
            data = data.Concat(BitConverter.GetBytes(MHICount));
            data = data.Concat(BitConverter.GetBytes(OvenEquilTime));
            data = data.Concat(BitConverter.GetBytes(PressTime));
            data = data.Concat(BitConverter.GetBytes(PressEquilTime));
            data = data.Concat(BitConverter.GetBytes(NeedleFlushTime));
            data = data.Concat(BitConverter.GetBytes(VentTime));
            data = data.Concat(BitConverter.GetBytes(VentEquilTime));
            data = data.Concat(BitConverter.GetBytes(InjectTime));
            data = data.Concat(BitConverter.GetBytes(DryPurgeTime));
            data = data.Concat(BitConverter.GetBytes(CycleTime));
            // Pads the block with 28 zero bytes after the cycle time so its length is 96.
            data = data.Concat(new byte[28]);

            // Concat is lazy, so the chain of sequences is only walked and copied into one array
            // here.
            bData = data.ToArray();

            return bData;
        }

        /// <summary>
        /// Reads the offsets GetBytes writes, from 2 through 64. VialNumber at offset 0 is not
        /// read, so it keeps the constructor default of 1. The buffer needs at least 68 bytes, or
        /// BitConverter throws. The enum casts accept codes with no named member.
        /// </summary>
        private static HS20BatchPreprocess FromBytes(byte[] bytes)
        {
            return new HS20BatchPreprocess()
            {
                Mode = (ProcessMode)BitConverter.ToUInt16(bytes, 2),
                OvenTemp = BitConverter.ToInt32(bytes, 4),
                ValveTemp = BitConverter.ToInt32(bytes, 8),
                TransferTemp = BitConverter.ToInt32(bytes, 12),
                TrapCoolTemp = BitConverter.ToInt32(bytes, 16),
                TrapWaitTemp = BitConverter.ToInt32(bytes, 20),
                TrapHeatTemp = BitConverter.ToInt32(bytes, 24),
                AgitateLevel = (AgitateMode)BitConverter.ToUInt16(bytes, 28),
                MHICount = BitConverter.ToUInt16(bytes, 30),
                OvenEquilTime = BitConverter.ToUInt32(bytes, 32),
                PressTime = BitConverter.ToUInt32(bytes, 36),
                PressEquilTime = BitConverter.ToUInt32(bytes, 40),
                NeedleFlushTime = BitConverter.ToUInt32(bytes, 44),
                VentTime = BitConverter.ToUInt32(bytes, 48),
                VentEquilTime = BitConverter.ToUInt32(bytes, 52),
                InjectTime = BitConverter.ToUInt32(bytes, 56),
                DryPurgeTime = BitConverter.ToUInt32(bytes, 60),
                CycleTime = BitConverter.ToUInt32(bytes, 64)
            };
        }

    }
}
