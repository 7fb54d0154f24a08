/*
 * Holds one pump's solenoid valve settings: the valve model, serial number, unit ID and whether
 * mobile-phase mixing is enabled.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using System;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 電磁弁コンフィグクラス
    /// </summary>
    public class SolenoidValveConfig : ICloneable
    {
        /// <summary>
        /// 電磁弁モデル
        /// </summary>
        public EnumSolenoidValveType Model
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        public string SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// ユニットID
        /// </summary>
        public string UnitID
        {
            get;
            set;
        }

        /// <summary>
        /// 移動相混合が有効かどうか
        /// </summary>
        public bool MobilePhaseMixingEnabled
        {
            get;
            set;
        }

        #region IClone メンバ

        public object Clone()
        {
            // MemberwiseClone gives a shallow copy that shares the string instances, but strings
            // are immutable, so setting a property on the copy leaves the original unchanged.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
