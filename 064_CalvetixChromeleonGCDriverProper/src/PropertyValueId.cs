/*
 * Identifies a DDK property value by value type, interface ID, key, at most one parent key,
 * logical device and an optional signal. It offers a dotted UID string for naming converters,
 * predicates that classify the ID by type, signal or fixed key, and factories for acquisition
 * on/off IDs. Its field-by-field equality check is used by converters to verify their input.
 */
using System.Linq;
using System.Text;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// PropertyValue用のID
    /// これはDDKをもとにしている
    /// 
    /// </summary>
    public class PropertyValueId
    {
        //どのType属性を対象にするか？
        private EPropertyValueType _propertyValueType;
        private UCIFUniqueID _ifID;
        private string _key = string.Empty;
        private string _logicalDeviceID = string.Empty;
        private string _parentkey = string.Empty;        //DDK値は1階層下まで。
        /// <summary>
        /// Null means no signal; only the six-argument constructor sets a value here.
        /// </summary>
        private string _signalID = null;

        /// <summary>
        /// Example: device "GC1", parent "Oven" and key "Temp" give "GC1.Oven.Temp"; with an empty
        /// parent the result is "GC1.Temp". Value type and signal ID are not part of the string.
        /// </summary>
        public string GetUIDString()
        {
            StringBuilder id = new StringBuilder(_logicalDeviceID);
            id.Append(".");      //LogicalDeviceと　keyとの区切り用。

            // A null or empty parent adds no segment, so no doubled dot appears.
            if (!string.IsNullOrEmpty(_parentkey))
            {
                id.Append(_parentkey);
                id.Append(".");
            }

            id.Append(_key);
            return id.ToString();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="propertyType"></param>
        /// <param name="ifID"></param>
        /// <param name="ddkKey"></param>
        /// <param name="parentDDKKey"></param>
        /// <param name="logicalDeviceName"></param>
        public PropertyValueId(EPropertyValueType propertyType,UCIFUniqueID ifID, string ddkKey, string parentDDKKey, string logicalDeviceName)
        {
            _propertyValueType= propertyType;
            _ifID = ifID;
            _key = ddkKey;
            _logicalDeviceID = logicalDeviceName;
            _parentkey = parentDDKKey;
            // Set to null explicitly so the five-argument form always yields a non-signal ID. The
            // six-argument form reassigns it afterwards.
            _signalID = null;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="propertyType"></param>
        /// <param name="ifID"></param>
        /// <param name="ddkKey"></param>
        /// <param name="parentDDKKey"></param>
        /// <param name="logicalDeviceName"></param>
        /// <param name="signalID"></param>
        public PropertyValueId(EPropertyValueType propertyType, UCIFUniqueID ifID, string ddkKey, string parentDDKKey, string logicalDeviceName, string signalID)
            : this(propertyType, ifID, ddkKey, parentDDKKey, logicalDeviceName)
        { _signalID = signalID; }

        //------------------------------------------------------------------
        public bool IsTimeOrRamp()
        { return _propertyValueType != EPropertyValueType.Initial; }

        //------------------------------------------------------------------
        public bool IsTime()
        { return _propertyValueType == EPropertyValueType.Time; }

        //------------------------------------------------------------------
        public bool IsRamp()
        { return _propertyValueType == EPropertyValueType.Ramp; }

        //------------------------------------------------------------------
        public bool IsSignal()
        { return _signalID != null; }

        //------------------------------------------------------------------
        public string GetSignalID()
        {
            // Callers get an empty string rather than null when there is no signal.
            if (_signalID == null)
                return string.Empty;

            return _signalID;
        }

        public static PropertyValueId CreateAcqOnID(UCIFUniqueID ifID, string logicalDeviceID, string signalID)
        {
            // Acquisition on/off IDs are Time-typed, have no parent and carry the given signal.
            // AreSame therefore also compares that signal when matching them.
            return new PropertyValueId(EPropertyValueType.Time, ifID, "AcqOn", string.Empty, logicalDeviceID, signalID);
        }

        public static PropertyValueId CreateAcqOffID(UCIFUniqueID ifID, string logicalDeviceID, string signalID)
        {
            return new PropertyValueId(EPropertyValueType.Time, ifID, "AcqOff", string.Empty, logicalDeviceID, signalID);
        }

        //------------------------------------------------------------------
        public string GetLogicalDeviceID()
        { return _logicalDeviceID; }

        //------------------------------------------------------------------
        public bool IsDDKAcqOn()
        {
            // Checks the key alone, case-sensitively; type, parent, device and signal are ignored.
            return _key == "AcqOn";
        }

        //------------------------------------------------------------------
        public bool IsDDKAcqOff()
        {
            return _key == "AcqOff";
        }

        //------------------------------------------------------------------
        public bool IsDDKInject()
        {
            return _key == "Inject";
        }

        //------------------------------------------------------------------
        public bool IsDDKSharable()
        {
            return _key == "Sharable";
        }

        //------------------------------------------------------------------
        public bool IsShutdown()
        {
            // Compares against the literal key "IsShutdown".
            return _key == "IsShutdown";
        }

        //------------------------------------------------------------------
        /// <summary>
        /// IDの一致を判定する
        /// </summary>
        /// <param name="otherID"></param>
        /// <returns></returns>
        public bool AreSame(PropertyValueId otherID)
        {
            // Type, parent, interface ID, key and device must all be equal. For the signal, null
            // and empty count as the same, so an ID with signal "" equals one with no signal.
            // IsSignal still reports the first one as a signal.
            return _propertyValueType == otherID._propertyValueType 
                && _parentkey == otherID._parentkey
                && _ifID.AreSame(otherID._ifID) && _key == otherID._key && _logicalDeviceID == otherID._logicalDeviceID
                && ((string.IsNullOrEmpty(_signalID) && string.IsNullOrEmpty(otherID._signalID)) || _signalID == otherID._signalID);
        }
        //------------------------------------------------------------------
        public string Key { get { return _key; } }

        public string Parent
        { get { return _parentkey; } }

        public UCIFUniqueID UCIFId
        { get { return _ifID; } }
    }
}
