using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.UVD.Serializers.StatusData;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// Live detector status, serialized under the root element CombinedUvdStatus.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "CombinedUvdStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        private static XmlSerializer _xmlSerializer;

        /// <summary>
        /// 装置の測定状態（測定中、または静止中）
        /// Gets or sets a value indicating whether [data acquisition].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [data acquisition]; otherwise, <c>false</c>.
        /// </value>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// ランプの状態(オフ、オン、オート制御中)
        /// </summary>
        public int Lamp { get; set; }

        /// <summary>
        /// 検出波長モード
        /// </summary>
        public int WavelengthMode { get; set; }

        /// <summary>
        /// UvdA_StatusParamMap.dual の値を内部で調整する値
        /// </summary>
        internal int Dual
        {
            // Dual is WavelengthMode shifted down by one, e.g. a controller value of 0 stores mode
            // 1 and 1 stores mode 2.
            get
            {
                return (WavelengthMode - 1);
            }
            set
            {
                WavelengthMode = value + 1;
            }
        }

        /// <summary>
        /// 検出波長1
        /// </summary>
        /// <value>The wavelength1.</value>
        public double Wavelength1 { get; set; }
        /// <summary>
        /// 検出波長2
        /// </summary>
        public double Wavelength2 { get; set; }


        /// <summary>
        /// 検出波長1のレスポンス信号値
        /// </summary>
        /// <value>The signal1.</value>
        public double Signal1 { get; set; }
        /// <summary>
        /// 検出波長2のレスポンス信号値
        /// </summary>
        /// <value>The signal2.</value>
        public double Signal2 { get; set; }

        /// <summary>
        /// 換算エネルギー換算前（残存光エネルギー）
        /// </summary>
        public double SampleEnergy { get; set; }

        /// <summary>
        /// 参照エネルギー値
        /// </summary>
        public double ReferenceEnergy { get; set; }

        /// <summary>
        /// レスポンス値
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// Gets or sets the polarity.
        /// </summary>
        /// <value>The polarity.</value>
        public MethodData.EnumPolarity Polarity { get; set; }

        [XmlIgnore]
        public int PolarityValue
        {
            // Any polarity other than Reversed counts as +1.
            get
            {
                switch (Polarity)
                {
                    case MethodData.EnumPolarity.Reversed:
                        return -1;
                    case MethodData.EnumPolarity.Positive:
                    default:
                        return 1;
                }
            }
            set
            {
                // Negative values map to Reversed, while zero and positive values map to Positive.
                Polarity = (value < 0)
                               ? MethodData.EnumPolarity.Reversed
                               : MethodData.EnumPolarity.Positive;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use temperature control].// 温調装置が接続されているかを表しています。0:温調装置が接続されていない、1:温調装置が接続されている
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use temperature control]; otherwise, <c>false</c>.
        /// </value>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// セル温度モニタ値
        /// </summary>
        /// <value>The CellTemperature_Actual.</value>
        public double CellTemperature_Actual { get; set; }

        /// <summary>
        /// 設定温度
        /// </summary>
        /// <value>The CellTemperature.</value>
        public double CellTemperature { get; set; }

        /// <summary>
        /// D2ランプ動作時間[秒]
        /// </summary>
        public int D2LampOperatingTime { get; set; }


        /// <summary>
        /// Shallow copy; every field is a value type or enum, so the clone does not share mutable
        /// state.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Polarity starts as Positive so PolarityValue is 1 until a status is read.
        /// </summary>
        public StatusData()
        {
            this.Polarity = MethodData.EnumPolarity.Positive;
        }

        internal static XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        static StatusData()
        {
            _xmlSerializer = new StatusDataSerializer();
        }
    }
}
