/*
 * Holds a solenoid valve's model, serial number and unit ID as settable properties, and gives a
 * shallow copy through ICloneable.
 */
using System;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ソレノイドバルブのコンフィグ情報に関する定義です
    /// </summary>
    public class SolenoidValveConfig : ICloneable
    {
        /// <summary>
        /// ソレノイドバルブの機種情報を設定、取得します
        /// </summary>
        public EnumSolenoidValveModel Model { get; set; }

        /// <summary>
        /// ソレノイドバルブのシリアルNo.を設定、取得します
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ユニットIDを設定、取得します
        /// </summary>
        public string UnitID { get; set; }

        #region ICloneable メンバ

        /// <summary>
        /// The copy's fields are an enum and immutable strings, so changing a property on the copy
        /// leaves the source unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// インスタンスを判定、作成します
        /// </summary>
        public SolenoidValveConfig()
        {
            // UnitID is not set here, so it stays null until assigned.
            Model        = EnumSolenoidValveModel.FCV11ALS;
            SerialNumber = System.String.Empty;
        }
    }
    //-------------------------------- Class delimiter  -----------------------------------------
}
