using System;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// [CBM20A] 6ポジションバルブユニット情報クラス
    /// </summary>
    public class SixPositionValveUnitData : ICloneable
    {
        #region Properties
        /// <summary>
        /// 6ポジションバルブユニットの切り換え数
        /// </summary>
        public EnumSixValveType Model { get; set; }

        /// <summary>
        /// ユニットのシリアルナンバー
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// ユニットの識別情報
        /// </summary>
        public string UnitID { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SixPositionValveUnitData()
        {
            // 初期値設定
            this.Model = EnumSixValveType.None;
        }
        #endregion

        #region Method Definition
        /// <summary>
        /// インスタンスを複製する
        /// </summary>
        /// <returns>複製した本クラスのインスタンス</returns>
        public object Clone()
        {
            // The clone is shallow, but every field is either an enum or an immutable string, so
            // it shares no mutable state.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
