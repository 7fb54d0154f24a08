using System;

namespace Calvetix.GCDriver.HS10Definitions
{
    /// <summary>
    /// One vial's sampling result, decoded from a packed little-endian record with no padding.
    /// </summary>
    public class HS10SamplingLog
    {
        // 特性
        public enum VialSizeCode : byte
        {
            Large = 0x00,
            Small = 0x01,
        }

        public enum EquilibResultCode : ushort
        {
            NotExtended = 0x0000,
            Extended = 0x0001,
        }

        public enum InjectionResultCode : ushort
        {
            NotInject = 0x0000,
            Injected = 0x0001,
        }
        

        // 生成時の注意：byte offset = 1, struct name = "CommonBoundData" を想定している
        public ushort BatchLineNumber { get; set; }             // struct offset = 2, バッチライン番号           // SamplingLogData になし
        public byte VialNumber { get; set; }                    // struct offset = 1, バイアル番号
        public VialSizeCode VialSize { get; set; }              // struct offset = 1, バイアルサイズ
        public double OvenEquilTime { get; set; }               // struct offset = 8, バイアル加温時間 [sec]
        public double MixingTime { get; set; }                  // struct offset = 8, 転倒混和時間 [sec]
        public double MixingEquilibTime { get; set; }           // struct offset = 8, 転倒混和後平衡時間 [sec]
        public double OvenEquilExtendTime { get; set; }         // struct offset = 8, 平衡延長時間 [sec]

        public EquilibResultCode EquilibResult { get; set; }        // struct offset = 2, 加温終了時の状態           // Extended or Not Extended
        public InjectionResultCode InjectionResult { get; set; }     // struct offset = 2, GC トリガ結果             // Injected Or Not Injected

        public double PressurizePressMin { get; set; }          // struct offset = 8, 加温終了時の最低圧力
        public double PressurizePressMax { get; set; }          // struct offset = 8, 加温終了時の最高圧力
        public double InjectPressMin { get; set; }              // struct offset = 8, GC トリガ時の最低圧力
        public double InjectPressMax { get; set; }              // struct offset = 8, GC トリガ時の最高圧力

        public short PressUnit { get; set; }                    // struct offset = 2, 上記圧力の単位 Unknown=-1, KPa=0
        public bool GCTriggered
        {
            get { return (InjectionResult == InjectionResultCode.Injected); }
        }

        public HS10SamplingLog()
        {
            VialSize = VialSizeCode.Large;
            EquilibResult = EquilibResultCode.NotExtended;
            InjectionResult = InjectionResultCode.NotInject;

        }

        /// <summary>
        /// Layout with byte offsets: line 0, vial 2, size 3, four times from 4 to 35, results at 36
        /// and 38, four pressures from 40 to 71, unit at 72. That is 74 bytes in all.
        /// </summary>
        public static HS10SamplingLog FromBytes(byte[] bytes)  // 生成時の注意 byte offset = 1, struct name = "CommonBoundData" を想定している
        {
            var result = new HS10SamplingLog();

            // A null buffer yields the constructor defaults rather than an error.
            if (bytes == null) { return result; }
            // A short buffer throws partway through. The exception is swallowed, so fields already
            // read keep their values and the rest stay at defaults.
            try
            {

                int pos = 0;
                result.BatchLineNumber = BitConverter.ToUInt16(bytes, pos);         // struct offset = 2, バッチライン番号
                pos += 2;

                result.VialNumber = bytes[pos];
                pos += 1;

                // Enum.ToObject accepts undefined bytes, so an unknown size code is kept as its
                // raw number, not rejected.
                result.VialSize = (VialSizeCode)Enum.ToObject(typeof(VialSizeCode), bytes[pos]);
                pos += 1;

                result.OvenEquilTime = BitConverter.ToDouble(bytes, pos);           // struct offset = 8, バイアル加温時間 [sec]
                pos += 8;

                result.MixingTime = BitConverter.ToDouble(bytes, pos);              // struct offset = 8, 転倒混和時間 [sec]
                pos += 8;

                result.MixingEquilibTime = BitConverter.ToDouble(bytes, pos);       // struct offset = 8, 転倒混和後平衡時間 [sec]
                pos += 8;

                result.OvenEquilExtendTime = BitConverter.ToDouble(bytes, pos);     // struct offset = 8, 平衡延長時間 [sec]
                pos += 8;

                // Read as Int16 and boxed into a ushort enum. The value 0x0001 maps to Extended,
                // and any other nonzero value stays as an undefined code.
                result.EquilibResult = (EquilibResultCode)Enum.ToObject(typeof(EquilibResultCode), BitConverter.ToInt16(bytes, pos));   // struct offset = 2, 加温終了時の状態           // Extended or Not Extended
                pos += 2;

                result.InjectionResult = (InjectionResultCode)Enum.ToObject(typeof(InjectionResultCode), BitConverter.ToInt16(bytes, pos));    // struct offset = 2, GC トリガ結果             // Injected Or Not Injected
                pos += 2;

                result.PressurizePressMin = BitConverter.ToDouble(bytes, pos);      // struct offset = 8, 加温終了時の最低圧力
                pos += 8;

                result.PressurizePressMax = BitConverter.ToDouble(bytes, pos);      // struct offset = 8, 加温終了時の最高圧力
                pos += 8;

                result.InjectPressMin = BitConverter.ToDouble(bytes, pos);          // struct offset = 8, GC トリガ時の最低圧力
                pos += 8;

                result.InjectPressMax = BitConverter.ToDouble(bytes, pos);          // struct offset = 8, GC トリガ時の最高圧力
                pos += 8;

                // The last field. Nothing checks that the buffer holds no more than 74 bytes.
                result.PressUnit = BitConverter.ToInt16(bytes, pos);                // struct offset = 2, 上記圧力の単位 Unknown=-1, KPa=0

            }
            catch (Exception)
            {
            }

            return result;
        }

    }
}
