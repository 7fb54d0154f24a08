/*
 * Holds a solenoid valve unit's model, serial number and unit ID. A new instance has Model set to
 * None and null strings. Clone returns a shallow copy.
 */
using System;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// [CBM20A] ソレノイドバルブユニット情報クラス
    /// </summary>
    public class SolenoidValveUnitData : ICloneable
    {
        #region [Prpoerties]
        /// <summary>
        /// ソレノイドバルブユニットの型番情報
        /// </summary>
        public EnumSubControllerSolenoidValveType Model { get; set; }

        /// <summary>
        /// ソレノイドバルブユニットのシリアルナンバー
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ソレノイドバルブユニットの識別情報
        /// </summary>
        public string UnitID { get; set; }
        #endregion

        #region [Constractor]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SolenoidValveUnitData()
        {
            // 初期値設定
            this.Model = EnumSubControllerSolenoidValveType.None;
        }
        #endregion

        #region [Method Define]
        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <returns>複製した本クラスのインスタンス</returns>
        public object Clone()
        {
            // The copy is shallow. Since the members are an enum and immutable strings, the copy
            // and the original share no state that can be changed.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
