using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュールステータス値
    /// </summary>
    public class ModuleStatusData : ICloneable
    {
        #region プロパティ

        /// <summary>
        /// 圧力
        /// </summary>
        public double Pressure { get; set; }
        /// <summary>
        /// 三方弁 - 名前
        /// </summary>
        [XmlIgnore]
        public string SolenoidValve { get; set; }
        /// <summary>
        /// 三方弁 - 値
        /// </summary>
        public int ValvePosition { get; set; }
        /// <summary>
        /// 真空度
        /// </summary>
        public double DegasPressure { get; set; }
        /// <summary>
        /// コンプレスAの値
        /// </summary>
        public double CompressA_Value { get; set; }
        /// <summary>
        /// コンプレスBの値
        /// </summary>
        public double CompressB_Value { get; set; }
        /// <summary>
        /// コンプレスCの値
        /// </summary>
        public double CompressC_Value { get; set; }
        /// <summary>
        /// コンプレスDの値
        /// </summary>
        public double CompressD_Value { get; set; }
        /// <summary>
        /// 総送液量L
        /// </summary>
        public int TotalDeliveredVolumeL { get; set; }
        /// <summary>
        /// 総送液量R
        /// </summary>
        public int TotalDeliveredVolumeR { get; set; }
        /// <summary>
        /// 溶液AのCapacity
        /// </summary>
        public int SolventA_Capacity { get; set; }
        /// <summary>
        /// 溶液BのCapacity
        /// </summary>
        public int SolventB_Capacity { get; set; }
        /// <summary>
        /// 溶液CのCapacity
        /// </summary>
        public int SolventC_Capacity { get; set; }
        /// <summary>
        /// 溶液DのCapacity
        /// </summary>
        public int SolventD_Capacity { get; set; }
        /// <summary>
        /// 溶液AのRemaining
        /// </summary>
        public int SolventA_Remaining { get; set; }
        /// <summary>
        /// 溶液BのRemaining
        /// </summary>
        public int SolventB_Remaining { get; set; }
        /// <summary>
        /// 溶液CのRemaining
        /// </summary>
        public int SolventC_Remaining { get; set; }
        /// <summary>
        /// 溶液DのRemaining
        /// </summary>
        public int SolventD_Remaining { get; set; }
        /// <summary>
        /// 送液B%
        /// </summary>
        public double MixingPercentB { get; set; }
        /// <summary>
        /// 送液C%
        /// </summary>
        public double MixingPercentC { get; set; }
        /// <summary>
        /// 送液D%
        /// </summary>
        public double MixingPercentD { get; set; }
        /// <summary>
        /// ポンプオン
        /// </summary>
        public bool PumpOn { get; set; }
        #endregion

        #region メソッド

        /// <summary>
        /// A shallow copy is enough because every member is a value type or an immutable string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
