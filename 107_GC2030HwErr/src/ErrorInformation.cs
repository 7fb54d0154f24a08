using System;
using System.Runtime.InteropServices;

namespace GC2030HwErr
{
    /// <summary>
    /// HardError information storage class.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class ErrorInformation
    {
        /// <summary>
        /// Give error code.
        /// </summary>
        private Int16 _code = 0;

        /// <summary>
        /// Give code.
        /// </summary>
        public Int16 Code
        {
            // Default is 0 until set, as the field initializer and the empty constructor leave it.
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Give error level.
        /// </summary>
        private eErrorLevel _level;

        /// <summary>
        /// Give error level.
        /// </summary>
        public eErrorLevel Level
        {
            // Holds the enum's zero value when built by the empty constructor.
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// Give unit type.
        /// </summary>
        private eErrorUnitType _unitType;

        /// <summary>
        /// Give unit type.
        /// </summary>
        public eErrorUnitType UnitType
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public ErrorInformation()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="code">Error code</param>
        /// <param name="level">Error level</param>
        /// <param name="unitType">Unit</param>
        public ErrorInformation(Int16 code, eErrorLevel level, eErrorUnitType unitType)
        {
            // Stores the values unchanged; no range or consistency check is made on the code,
            // level or unit.
            _code = code;
            _level = level;
            _unitType = unitType;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="code">Error code</param>
        /// <param name="level">Error level</param>
        /// <param name="unitType">Unit</param>
        public ErrorInformation(Int16 code, Int16 level, Int16 unitType)
        {
            // Enum.ToObject does not check the value, so a level or unit number with no named
            // member is stored as is rather than rejected.
            _code = code;
            _level = (eErrorLevel)Enum.ToObject(typeof(eErrorLevel), level);
            _unitType = (eErrorUnitType)Enum.ToObject(typeof(eErrorUnitType), unitType);
        }

    }
}
