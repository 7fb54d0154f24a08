using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// ソレノイドバルブ情報
    /// </summary>
    public class SolenoidValveConfig : System.ICloneable
    {
        #region プロパティ

        /// <summary>
        /// モデル
        /// </summary>
        public EnumSolenoidValveModel Model { get; set; }
        /// <summary>
        /// 装置I/F情報
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// Unit ID
        /// </summary>
        public string UnitID { get; set; }
        /// <summary>
        /// モバイルフェーズのミキシングの可否
        /// </summary>
        public bool MobilePhaseMixingEnabled { get; set; }

        #endregion

        #region メソッド

        #region ICloneable メンバ

        /// <summary>
        /// デフォルトのメンバーシップによる複製
        /// </summary>
        /// <returns>複製情報</returns>
        public object Clone()
        {
            // MemberwiseClone gives a shallow copy, but all four properties are an enum, immutable
            // strings or a bool, so the clone shares no state that can change under it.
            return MemberwiseClone();
        }

        #endregion

        #endregion
    }
}
