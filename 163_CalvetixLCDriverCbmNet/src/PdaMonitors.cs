using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// [PdaMonitors]モニタ情報（開始時/終了時）
    /// </summary>
    public class PdaMonitors
    {
        /// <summary>
        /// The frame is 72 bytes, laid out as eighteen consecutive 4-byte fields.
        /// </summary>
        private const int BASIZE = 72;

        /// <summary>
        /// These values are filled only from a frame; there are no setters, so an instance built
        /// from a short frame keeps every value at 0.
        /// </summary>
        private UInt32 _d2ConstCurrent;
        private UInt32 _d2LampVolt;
        private UInt32 _d2HeatCurrent;
        private UInt32 _wCurrent;
        private UInt32 _wVolt;
        /// <summary>
        /// The temperature fields are signed, so readings below zero keep their sign.
        /// </summary>
        private Int32 _cellTemp;
        private Int32 _polychroTemp;
        private Int32 _heatsink;
        private Int32 _leakHeat;
        private Int32 _leakRoom;
        private UInt32 _d2AnodeVolt;
        private Int32 _lampHouseTemp;
        private Int32 _roomTemp;
        private UInt32 _testInput;
        private UInt32 _lampFanRpm;
        private UInt32 _powerFanRpm;
        private UInt32 _switch;
        private UInt32 _accTime;

        #region プロパティ
        /// <summary>
        /// [Deuterium Lamp: Constant Current Level mA] 重水素ランプ電流(mA)
        /// </summary>
        public UInt32 D2ConstCurrent
        {
            get { return _d2ConstCurrent; }
        }

        /// <summary>
        /// [Deuterium Lamp: Lamp Voltage mV] 重水素ランプ電圧(mV)
        /// </summary>
        public UInt32 D2LampVolt
        {
            get { return _d2LampVolt; }
        }

        /// <summary>
        /// [Deuterium Lamp Heater: Constant Current Level mA] 重水素ランプヒーター電流(mA)
        /// </summary>
        public UInt32 D2HeatCurrent
        {
            get { return _d2HeatCurrent; }
        }

        /// <summary>
        /// [Halogen Lamp: Constant Current Level mA] 電球ランプ電流(mA)
        /// </summary>
        public UInt32 WCurrent
        {
            get { return _wCurrent; }
        }

        /// <summary>
        /// [Halogen Lamp: Lamp Voltage mV] 電球ランプ電圧(mV)
        /// </summary>
        public UInt32 WVolt
        {
            get { return _wVolt; }
        }

        /// <summary>
        /// [Monitor Temperature: Cell] 双曲魔セル温度
        /// </summary>
        public Int32 CellTemp
        {
            get { return _cellTemp; }
        }

        /// <summary>
        /// [Monitor Temperature: Polychromator] 光学部温度
        /// </summary>
        public Int32 PolychroTemp
        {
            get { return _polychroTemp; }
        }

        /// <summary>
        /// [Monitor Temperature: Power Hitsink] パワーヒートシンク温度
        /// </summary>
        public Int32 Heatsink
        {
            get { return _heatsink; }
        }

        /// <summary>
        /// [Monitor Temperature: Leak Sensor Heat]  リーク温度
        /// </summary>
        public Int32 LeakHeat
        {
            get { return _leakHeat; }
        }

        /// <summary>
        /// [Monitor Temperature: Leak Sensor Room] リーク室温度
        /// </summary>
        public Int32 LeakRoom
        {
            get { return _leakRoom; }
        }

        /// <summary>
        /// [Deuterium Lamp: Anode Detector Level mV] 重水素ランプ感度チェック(mV)
        /// </summary>
        public UInt32 D2AnodeVolt
        {
            get { return _d2AnodeVolt; }
        }

        /// <summary>
        /// [Monitor Temperature: Lamphouse] ランプハウス温度
        /// </summary>
        public Int32 LampHouseTemp
        {
            get { return _lampHouseTemp; }
        }

        /// <summary>
        /// [Monitor Temperature: Room] 室温
        /// </summary>
        public Int32 RoomTemp
        {
            get { return _roomTemp; }
        }

        /// <summary>
        /// [Monitor Data: Test Input mV] テスト電圧
        /// </summary>
        public UInt32 TestInput
        {
            get { return _testInput; }
        }

        /// <summary>
        /// [Monitor Data Fan: D2 Lamp Fan rpm] ランプファン回転数
        /// </summary>
        public UInt32 LampFanRpm
        {
            get { return _lampFanRpm; }
        }

        /// <summary>
        /// [Monitor Data Fan: PowerSupply Fan rpm]パワーサプライファン回転数
        /// </summary>
        public UInt32 PowerFanRpm
        {
            get { return _powerFanRpm; }
        }

        /// <summary>
        /// [Switch State: E/E Port SW]
        /// </summary>
        public UInt32 Switch
        {
            get { return _switch; }
        }

        /// <summary>
        /// [Accumulated Lamp Time] ランプ時間
        /// </summary>
        public UInt32 AccTime
        {
            get { return _accTime; }
        }
        #endregion プロパティ

        #region バイト配列変換
        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        public static PdaMonitors FromByteArray(byte[] bytes, int index = 0)
        {
            // A null or short array gives an instance with every value zero.
            PdaMonitors ret = new PdaMonitors();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        /// <summary>
        /// バイト配列からインスタンスのセット
        /// </summary>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位位置</param>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            ConvertFromByteArray(this, bytes, index);
        }
        #endregion バイト配列変換

        /// <summary>
        /// バイト配列からインスタンスを生成
        /// </summary>
        /// <param name="obj">データを格納するインスタンス</param>
        /// <param name="bytes">バイト配列</param>
        /// <param name="index">配列の格納開始位置</param>
        private static void ConvertFromByteArray(PdaMonitors obj, byte[] bytes, int index = 0)
        {
            // A null array counts as length 0, so the guard skips parsing instead of throwing.
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }
            // All eighteen fields are read together or none are, so a short frame never leaves the
            // object half updated.
            if (len >= BASIZE)
            {   // 72バイト配列
                // The offsets go up by 4 from 0 to 68, and the last field ends exactly at BASIZE.
                obj._d2ConstCurrent = BitConverter.ToUInt32(bytes, index + 0);
                obj._d2LampVolt = BitConverter.ToUInt32(bytes, index + 4);
                obj._d2HeatCurrent = BitConverter.ToUInt32(bytes, index + 8);
                obj._wCurrent = BitConverter.ToUInt32(bytes, index + 12);
                obj._wVolt = BitConverter.ToUInt32(bytes, index + 16);
                obj._cellTemp = BitConverter.ToInt32(bytes, index + 20);
                obj._polychroTemp = BitConverter.ToInt32(bytes, index + 24);
                obj._heatsink = BitConverter.ToInt32(bytes, index + 28);
                obj._leakHeat = BitConverter.ToInt32(bytes, index + 32);
                obj._leakRoom = BitConverter.ToInt32(bytes, index + 36);
                obj._d2AnodeVolt = BitConverter.ToUInt32(bytes, index + 40);
                obj._lampHouseTemp = BitConverter.ToInt32(bytes, index + 44);
                obj._roomTemp = BitConverter.ToInt32(bytes, index + 48);
                obj._testInput = BitConverter.ToUInt32(bytes, index + 52);
                obj._lampFanRpm = BitConverter.ToUInt32(bytes, index + 56);
                obj._powerFanRpm = BitConverter.ToUInt32(bytes, index + 60);
                obj._switch = BitConverter.ToUInt32(bytes, index + 64);
                obj._accTime = BitConverter.ToUInt32(bytes, index + 68);
            }
        }

    }
}
