namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using System;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LC2030.Autosampler.Serializers.StatusData;

    /// <summary>
    /// ステータス情報を保持するクラスです。
    /// </summary>
    [Serializable]
    [XmlRoot("CombinedSamplerStatus")]
    public class StatusData : UCStatusDataBase, ICloneable
    {
        /// <summary>
        /// One serializer instance is shared by every StatusData; it is created once in the static
        /// constructor and only read through Serializer afterwards.
        /// </summary>
        private static XmlSerializer _xmlSerializer;

        /// <summary> ステータス </summary>
        public int Status { get; set; }

        /// <summary> LCBの状態 （1st） </summary>
        public int CbmStatus1 { get; set; }

        /// <summary> LCBの状態 （2nd） </summary>
        public int CbmStatus2 { get; set; }

        /// <summary> LCBの状態 （3rd） </summary>
        public int CbmStatus3 { get; set; }

        /// <summary> LCBの状態 （4th） </summary>
        public int CbmStatus4 { get; set; }

        /// <summary> LCBの状態 （5th） </summary>
        public int CbmStatus5 { get; set; }

        /// <summary> LCBの状態 （6th） </summary>
        public int CbmStatus6 { get; set; }

        /// <summary> バイアル </summary>
        public string Vial { get; set; }

        /// <summary> 吸引量[uL] </summary>
        public double Volume { get; set; }

        /// <summary> 最大注入量[uL] </summary>
        public double MaximumInjectionVolume { get; set; }

        /// <summary> ラックL種類 </summary>
        public int RackL_Code { get; set; }

        /// <summary> ラックR種類 </summary>
        public int RackR_Code { get; set; }

        /// <summary> ラック情報 </summary>
        public int RackInf { get; set; }

        /// <summary> クーラー温度 </summary>
        public double CoolerTemperature { get; set; }

        /// <summary> コントロールON/OFF(Left) </summary>
        public bool RackL_UseTemperatureControl { get; set; }

        /// <summary> コントロールON/OFF(Right) </summary>
        public bool RackR_UseTemperatureControl { get; set; }

        /// <summary> 目標温度(Left) </summary>
        public double RackL_Temperature { get; set; }

        /// <summary> 目標温度(Right) </summary>
        public double RackR_Temperature { get; set; }

        /// <summary> リンス液残量(R0容器) </summary>
        public int RinseSolutionR0_Remaining { get; set; }

        /// <summary> 注入回数 </summary>
        public int Injections { get; set; }

        /// <summary> 高圧バルブの回転回数 </summary>
        public int HighPressureValveRotations { get; set; }

        /// <summary> 高圧バルブの使用済みステータス </summary>
        public int HighPressureValveStatorUsed { get; set; }

        /// <summary> 低圧バルブの回転回数 </summary>
        public int LowPressureValveRotations { get; set; }

        /// <summary> 低圧バルブの使用済みステータス </summary>
        public int LowPressureValveStatorUsed { get; set; }

        /// <summary>
        /// インスタンスのコピーを生成する
        /// </summary>
        /// <returns> コピーインスタンス </returns>
        public object Clone()
        {
            // Shallow copy. Every field here is a value type or an immutable string, so the copy
            // shares no state that could change under the original.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// シリアライザ
        /// </summary>
        internal static XmlSerializer Serializer
        {
            // Returns the shared instance built by the static constructor, so this is never null
            // once the type is loaded.
            get { return _xmlSerializer; }
        }

        /// <summary>
        /// 静的初期化
        /// </summary>
        static StatusData()
        {
            // The static constructor runs once per AppDomain, before the first use of the type, so
            // callers of Serializer always see this instance.
            _xmlSerializer = new StatusDataSerializer();
        }
    }
}
