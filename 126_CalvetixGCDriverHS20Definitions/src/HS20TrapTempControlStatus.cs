/*
 * Reads the trap temperature, its control level, the three level set points and a ready flag from
 * fixed offsets in the instrument status buffer. Temperatures arrive as integers in thousandths
 * and are divided by 1000. CurrentSettingValue then picks the set point that matches the current
 * control level.
 */
using System;

namespace Calvetix.GCDriver.HS20Definitions
{
     public class HS20TrapTempControlStatus
    {
        /// <summary>
        /// トラップ温度
        /// </summary>
        public double MonitorValue { get; set; }

        /// <summary>
        /// トラップの動作状態
        /// </summary>
        public TrapControlLevel ControlLevel{ get; set; }
        /// <summary>
        /// 加熱設定温度
        /// </summary>
        public double HeatingSettingValue { get; set; }
        /// <summary>
        /// 冷却設定温度
        /// </summary>
        public double CoolingSettingValue { get; set; }
        /// <summary>
        /// 待機設定温度
        /// </summary>
        public double WaitingSettingValue { get; set; }

        /// <summary>
        /// トラップの準備完了
        /// </summary>
        public bool IsReady { get; set; }

        /// <summary>
        /// 現在のトラップ温度
        /// </summary>
        public double CurrentSettingValue
        {
            // Heating and cooling choose their own set point; waiting and any level with no named
            // member fall back to the waiting set point.
            get
            {
                double value = WaitingSettingValue;
                switch (ControlLevel)
                {
                    case TrapControlLevel.Heating:
                        value = HeatingSettingValue;
                        break;
                    case TrapControlLevel.Cooling:
                        value = CoolingSettingValue;
                        break;
                    case TrapControlLevel.Waiting:
                    default:
                        value = WaitingSettingValue;
                        break;
                }
                return value;
            }
        }

        public void FromBytes(byte[] instStatus)
        {
            int value = 0;
            UInt32 uintValue = 0;
            UInt16 ushortValue = 0;
            
            // Fields start at offset 648 (620 + 28): 648 monitor, 652 control level, 656 cooling,
            // 660 waiting, 664 heating, 668 four bytes not read, 672 ready word; the buffer needs
            // at least 674 bytes.
            int baseIndex = 620;

            baseIndex += 28;
            value = BitConverter.ToInt32(instStatus, baseIndex);
            // Divides by 1000.0, e.g. a raw value of 25000 gives 25.0 and -25000 gives -25.0.
            MonitorValue = value / 1000.0;
            baseIndex += 4;
            uintValue = BitConverter.ToUInt32(instStatus, baseIndex);
            ControlLevel = (TrapControlLevel)Enum.ToObject(typeof(TrapControlLevel), uintValue);
            baseIndex += 4;
            value = BitConverter.ToInt32(instStatus, baseIndex);
            CoolingSettingValue = value / 1000.0;
            baseIndex += 4;
            value = BitConverter.ToInt32(instStatus, baseIndex);
            WaitingSettingValue = value / 1000.0;
            baseIndex += 4;
            value = BitConverter.ToInt32(instStatus, baseIndex);
            HeatingSettingValue = value / 1000.0;
            baseIndex += 8;
            ushortValue = BitConverter.ToUInt16(instStatus, baseIndex);
            // Ready only when the word equals exactly 2; a value such as 3, with bit 1 set among
            // others, gives false.
            if (ushortValue == 0b0000_0000_0000_0010)
            {
                IsReady = true;
            }
            else
            {
                IsReady = false;
            }
        }
    }
}
