/*
 * Converts a pump's compressibility setting, held as a value property and a mode property for one
 * pump and solvent, into a single DDK compressibility property. The constructor fills the two
 * source IDs and the result ID from the pump and solvent orders. GetTargetPropertyIDs reports both
 * source IDs, and ConvertValues looks them up, checks their types and emits one result. A mode
 * found in the static map replaces the value with the mapped negative code, while any other mode
 * passes the value property on under the result ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Compressibility
    /// </summary>
    public class UCtoDDK_PumpCompress : IPropertyConverter
    {
        //KeyValueの値
        //    0:-1  1:-2  2:-3  3:-4
        private const string KEYVALUE_ID_COMPRESS_VALUE = "Pump{0}_Compress{1}_Value";
        private const string KEYVALUE_ID_COMPRESS_MODE = "Pump{0}_Compress{1}_Mode";
        private const string DDKID = "Compressibility{0}_MobilePhase{1}";

        /// <summary>
        /// Example: pumpOrder "1" and solventOrder "2" give source IDs "Pump1_Compress2_Value" and
        /// "Pump1_Compress2_Mode", converter ID "Pump_1_Compress2" and DDK name
        /// "Compressibility1_MobilePhase2".
        /// </summary>
        public UCtoDDK_PumpCompress(ModuleUniqueID deviceUID, string pumpOrder, string solventOrder)
        {
            this._converterID = string.Format("Pump_{0}_Compress{1}", pumpOrder, solventOrder);
            this._devcieUID = deviceUID;
            this._targetValueID = string.Format(KEYVALUE_ID_COMPRESS_VALUE, pumpOrder, solventOrder);
            this._targetModeID = string.Format(KEYVALUE_ID_COMPRESS_MODE, pumpOrder, solventOrder);
            this._resultDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(),
                                                              deviceUID.GetDeviceOrder(),
                                                              string.Empty,
                                                              string.Format(DDKID, pumpOrder, solventOrder),
                                                              false);
        }

        public string ConverterID
        {
            get { return this._converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            var results = new List<string>()
            {
                this._targetValueID,
                this._targetModeID,
            };
            return results;
        }

        /// <summary>
        /// The value is looked up and type-checked before the mode, so a missing or non-double
        /// value fails the conversion even when the mode would later replace it.
        /// </summary>
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            //value
            var targetValue = targetCollection.FirstOrDefault(one => one.ID == this._targetValueID);
            if (targetValue == null)
                return ConvertResult.NotFound(this._targetValueID);
            double valueCompressValue;
            if (!targetValue.TryGetValue<double>(out valueCompressValue))
            {
                return ConvertResult.TypeMismatch(targetValue.GetType().Name, "double");
            }

            //mode
            var targetMode = targetCollection.FirstOrDefault(one => one.ID == this._targetModeID);
            if (targetMode == null)
                return ConvertResult.NotFound(this._targetModeID);
            int valueMode;
            if (!targetMode.TryGetValue<int>(out valueMode))
            {
                return ConvertResult.TypeMismatch(targetMode.GetType().Name, "int");
            }
            //変換
            IPropertyValueInternal resultCProperty;
            // Mode 2, for instance, yields a double property of -3 under the result ID, whatever
            // the stored value is.
            if(CompresValueUCtoDDKMap.ContainsKey(valueMode))
            {
                int ddkValue = CompresValueUCtoDDKMap[valueMode];
                resultCProperty = new PropertyValue<double>(this._resultDDKID, (double)ddkValue);
            }
            else
            {
                // Modes outside 0 to 3 keep the user's number: the value property goes through
                // CreateIDChanged with the result ID.
                resultCProperty = targetValue.CreateIDChanged(this._resultDDKID);
            }

            var resultProperties = new List<IPropertyValueInternal>()
            {
                resultCProperty
            };
            return new ConvertResult(resultProperties);
        }

        private readonly string _converterID;
        private ModuleUniqueID _devcieUID;
        private readonly string _resultDDKID;
        private readonly string _targetValueID;
        private readonly string _targetModeID;
        /// <summary>
        /// Keys are the mode values checked in ConvertValues. The codes run from -1 for mode 0 down
        /// to -4 for mode 3.
        /// </summary>
        private static Dictionary<int, int> CompresValueUCtoDDKMap = new Dictionary<int,int>
        { 
            {0, -1}, 
            {1, -2}, 
            {2, -3}, 
            {3, -4} 
        };
    }
}
