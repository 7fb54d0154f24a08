/*
 * Copies one DDK time-program value (a double) into a UC property as its initial value. Both IDs
 * are fixed by the constructor. ConvertValues takes the first matching DDK entry and re-emits its
 * number under the UC ID.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpFlowInitial: the time-step DDK value (flow, %B, %C, %D) becomes the
    /// plain UC initial value.
    /// </summary>
    public class DDKtoUC_PumpFlowInitial : IPropertyConverter
    {
        public DDKtoUC_PumpFlowInitial(string converterID, ModuleUniqueID deviceUID, string targetDDKName, string resultUCName)
        {
            this._converterID = converterID;
            // The DDK ID is built with the final flag true and the UC ID below with false. Only
            // entries whose ID equals this exact string are converted.
            this._targetInternalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, targetDDKName, true);
            this._resultInternalUCID = PropertyIDCreator.CreateUCID(resultUCName, false);
        }

        public string ConverterID
        {
            get { return this._converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string> { this._targetInternalDDKID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // If the program holds several steps with this ID, only the first in collection order
            // becomes the initial value.
            var findPropertyValue = targetCollection.FirstOrDefault(one => one.ID == this._targetInternalDDKID);
            if (findPropertyValue == null)
            {
                return ConvertResult.NotFound(this._targetInternalDDKID);
            }
            double targetDoubleValue;
            if (!findPropertyValue.TryGetValue<double>(out targetDoubleValue))
            {
                return ConvertResult.TypeMismatch(findPropertyValue.GetType().Name, "double");
            }
            // The result carries only the number; no time is attached to the UC value.
            return new ConvertResult(new List<IPropertyValueInternal> { new PropertyValue<double>(this._resultInternalUCID, targetDoubleValue) });
        }

        private string _converterID = string.Empty;
        private string _targetInternalDDKID = string.Empty;
        private string _resultInternalUCID = string.Empty;
    }
}
