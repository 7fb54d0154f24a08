using Calvetix.BELRARO.CBM20A.CommonData;
using System;

namespace Calvetix.BELRARO.CBM20A.Oven
{
    /// <summary>
    /// バルブ モジュールの接続情報 クラス
    /// </summary>
    public class ValveConfigData : ICloneable
    {
        #region Constructors
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ValveConfigData()
        {
            // A new instance reports Unknown until a model is assigned. SerialNumber and UnitID
            // start as null.
            this.Model = EnumOvenValveType.None;
        }
        #endregion // Constructors

        #region Properties

        /// <summary>
        /// バルブ モデル
        /// </summary>
        public EnumOvenValveType Model { get; set; }

        /// <summary>
        /// シリアル番号
        /// </summary>
        public string SerialNumber { get; set; }

        /// <summary>
        /// UnitID
        /// </summary>
        public string UnitID { get; set; }
        #endregion // Properties

        #region Public methods
        /// <summary>
        /// 複製を作る
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy. The strings are immutable and Model is an enum, so the copy
            // shares no state that can change.
            return this.MemberwiseClone();
        }
        #endregion // Public methods
    }
}
