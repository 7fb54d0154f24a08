/*
 * Copies one double-valued property from the UC side into a DDK property of the given device,
 * unchanged. The constructor builds both internal IDs once through PropertyIDCreator.
 * GetTargetPropertyIDs reports the single ID the caller must supply. ConvertValues looks that ID
 * up in the target collection and wraps its value under the DDK ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PumpFlowInitial : IPropertyConverter
    {
        public UCtoDDK_PumpFlowInitial(string converterID, ModuleUniqueID deviceUID, string targetUCName, string resultDDKName)
        {
            this._converterID = converterID;
            this._deviceUID = deviceUID;
            this._targetUCName = targetUCName;
            this._resultDDKName = resultDDKName;

            // Both internal IDs are computed here once, so ConvertValues only ever matches against
            // these stored strings.
            this._targetInternalUCID = PropertyIDCreator.CreateUCID(targetUCName, false);
            this._resultInternalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(),
                                                                    string.Empty, resultDDKName, true);
        }

        public string ConverterID
        {
            get { return this._converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>
            {
                this._targetInternalUCID
            };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Only the first value with the target ID is used; any later duplicates are ignored.
            var findPropertyValue = targetCollection.FirstOrDefault(one => one.ID == this._targetInternalUCID);
            if (findPropertyValue == null)
            {
                return ConvertResult.NotFound(this._targetUCName);
            }

            //値（double）取得
            double targetDoubleValue;
            if (!findPropertyValue.TryGetValue<double>(out targetDoubleValue))
            {
                // The mismatch names the runtime type of the property value object, set against
                // the expected double.
                return ConvertResult.TypeMismatch(findPropertyValue.GetType().Name, "double");
            }

            // The value passes through unchanged, e.g. 1.5 in gives 1.5 under the DDK ID.
            var propertyValue = new PropertyValue<double>(this._resultInternalDDKID, 0, targetDoubleValue);
            var results = new List<IPropertyValueInternal>
            {
                propertyValue
            };
            return new ConvertResult(results);
        }

        private ModuleUniqueID _deviceUID;
        private string _converterID = string.Empty;
        private string _targetUCName = string.Empty;
        private string _resultDDKName = string.Empty;
        private string _targetInternalUCID = string.Empty;
        private string _resultInternalDDKID = string.Empty;
    }
}
