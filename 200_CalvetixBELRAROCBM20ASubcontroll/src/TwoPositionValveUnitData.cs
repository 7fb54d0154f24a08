/*
 * Holds the model, serial number and unit ID of a two-position valve unit as settable properties.
 */
namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    public class TwoPositionValveUnitData : System.ICloneable
    {
        #region Properties

        public Calvetix.BELRARO.CBM20A.CommonData.EnumTwoValveType Model { get; set; }

        public string SerialNumber { get; set; }

        public string UnitID { get; set; }

        #endregion

        #region System.ICloneable メンバ
        /// <summary>
        /// Data is duplicated. 
        /// </summary>
        /// <returns>Object of the same contents</returns>
        public object Clone()
        {
            // A shallow copy is enough here: the enum is a value and the strings are immutable, so
            // the copy shares no changeable state.
            return this.MemberwiseClone();
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TwoPositionValveUnitData()
        {
            // Model starts as None so a fresh instance reads as "no valve", while SerialNumber and
            // UnitID start null.
            Model = CommonData.EnumTwoValveType.None;
        }

        #endregion

    }
}
