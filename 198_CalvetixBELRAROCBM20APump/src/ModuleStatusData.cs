using System;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// モジュールデータクラス
    /// </summary>
	[Serializable]
    public class ModuleStatusData : ICloneable
    {
        #region プロパティ

        /// <summary> 送液圧力 </summary>
        public double Pressure { get; set; }

        /// <summary> ソレノイドバルブ </summary>
        [XmlIgnore]
        public string SolenoidValve { get; set; }

        /// <summary>SolenoidValve の int型の表現</summary>
        public int ValvePosition { get; set; }

        /// <summary> 脱気圧力 </summary>
        public double DegasPressure { get; set; }

        /// <summary> 圧縮係数A </summary>
        public double CompressA_Value { get; set; }

        /// <summary> 圧縮係数B </summary>
        public double CompressB_Value { get; set; }

        /// <summary> 圧縮係数C </summary>
        public double CompressC_Value { get; set; }

        /// <summary> 圧縮係数D </summary>
        public double CompressD_Value { get; set; }

        /// <summary> 総送液量 左8桁 [mL] </summary>
        public int TotalDeliveredVolumeL { get; set; }

        /// <summary> 総送液量 右8桁 [mL] </summary>
        public int TotalDeliveredVolumeR { get; set; }

        /// <summary> 残量監視用 Ａポンプ容量[ml] </summary>
        public int SolventA_Capacity { get; set; }

        /// <summary> 残量監視用 Ｂポンプ容量[ml] </summary>
        public int SolventB_Capacity { get; set; }

        /// <summary> 残量監視用 Ｃポンプ容量[ml] </summary>
        public int SolventC_Capacity { get; set; }

        /// <summary> 残量監視用 Ｄポンプ容量[ml] </summary>
        public int SolventD_Capacity { get; set; }

        /// <summary> 残量監視用 Ａ残量[ml] </summary>
        public int SolventA_Remaining { get; set; }

        /// <summary> 残量監視用 Ｂ残量[ml] </summary>
        public int SolventB_Remaining { get; set; }

        /// <summary> 残量監視用 Ｃ残量[ml] </summary>
        public int SolventC_Remaining { get; set; }

        /// <summary> 残量監視用 Ｄ残量[ml] </summary>
        public int SolventD_Remaining { get; set; }

        /// <summary> ％Ｂ Read Back Value [%] </summary>
        public double MixingPercentB { get; set; }
        /// <summary> ％Ｃ Read Back Value [%] </summary>
        public double MixingPercentC { get; set; }
        /// <summary> ％Ｄ Read Back Value [%] </summary>
        public double MixingPercentD { get; set; }

        /// <summary> ＰＵＭＰ Ｏｎの有無 </summary>
        public bool PumpOn { get; set; }

        #endregion プロパティ

        #region Public Methods

        // ICloneable を実装
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>ModuleStatusData</returns>
        public object Clone()
        {
            // MemberwiseClone gives a shallow copy; this is enough because every member is a value
            // type or an immutable string.
            return MemberwiseClone();
        }

        #endregion Public Methods
    }
}
