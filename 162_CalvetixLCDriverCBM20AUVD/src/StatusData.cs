using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.UVD.Serializers.StatusData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// CBM-20A UVD状态数据类
    /// </summary>
    [XmlRoot("UvdStatus"), Serializable]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        /// <summary>
        /// 状态属性数据序列化器
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        #region 属性

        /// <summary>
        /// 数据获取
        /// </summary>
        public bool DataAcquisition { get; set; }

        /// <summary>
        /// 灯
        /// </summary>
        public int Lamp { get; set; }

        /// <summary>
        /// 波长模式
        /// </summary>
        public int WavelengthMode { get; set; }

        /// <summary>
        /// Dual/MDA数据通道
        /// </summary>
        internal int Dual
        {
            // Dual counts from 0 and WavelengthMode from 1, so Dual 0 maps to mode 1 and Dual 1 to
            // mode 2. The setter keeps both in step because it writes WavelengthMode.
            get { return WavelengthMode - 1; }
            set { WavelengthMode = value + 1; }
        }

        /// <summary>
        /// 波长1
        /// </summary>
        public double Wavelength1 { get; set; }

        /// <summary>
        /// 波长2
        /// </summary>
        public double Wavelength2 { get; set; }

        /// <summary>
        /// 信号1
        /// </summary>
        public double Signal1 { get; set; }

        /// <summary>
        /// 信号2
        /// </summary>
        public double Signal2 { get; set; }

        /// <summary>
        /// Sample Energy
        /// </summary>
        public double SampleEnergy { get; set; }

        /// <summary>
        /// Reference Energy
        /// </summary>
        public double ReferenceEnergy { get; set; }

        /// <summary>
        /// 响应
        /// </summary>
        public int Response { get; set; }

        /// <summary>
        /// 极性模式
        /// </summary>
        public MethodData.EnumPolarity Polarity { get; set; }

        /// <summary>
        /// 极性模式(值)
        /// </summary>
        [XmlIgnore]
        public int PolarityValue
        {
            // Only Reversed reads as -1. Any other enum value, including one outside the defined
            // members, reads as +1.
            get { return Polarity == MethodData.EnumPolarity.Reversed ? -1 : 1; }
            // Any negative input is cast to the enum as -1 and anything else as 1. This assumes
            // the enum values are -1 and 1, so that -5 gives the same result as -1 and 0 gives the
            // same result as 1.
            set { Polarity = (MethodData.EnumPolarity)(value < 0 ? -1 : 1); }
        }

        /// <summary>
        /// 是否开启流通池温度控制
        /// </summary>
        public bool UseTemperatureControl { get; set; }

        /// <summary>
        /// 实际流通池温度
        /// </summary>
        public double CellTemperature_Actual { get; set; }

        /// <summary>
        /// 流通池温度
        /// </summary>
        public double CellTemperature { get; set; }

        /// <summary>
        /// D2灯使用时间
        /// </summary>
        public int D2LampOperatingTime { get; set; }

        /// <summary>
        /// W灯使用时间
        /// </summary>
        public int WLampOperatingTime { get; set; }

        #endregion

        /// <summary>
        /// 方法实例拷贝方法.浅表复制.
        /// 注意:因为本类仅有值型属性,所以无需实现深层复制.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy is enough because every property is a value type or an enum.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public StatusData()
            : base()
        {
            // Polarity is set explicitly so a new instance starts with positive polarity rather
            // than the enum's zero value.
            Polarity = MethodData.EnumPolarity.Positive;
        }

        /// <summary>
        /// 状态序列化器
        /// </summary>
        internal static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// The static_ constructor.
        /// </summary>
        static StatusData()
        {
            // The serializer is created once per type and shared by every instance through
            // Serializer.
            _xmlSerializer = new StatusDataSerializer();
        }
    }
}
