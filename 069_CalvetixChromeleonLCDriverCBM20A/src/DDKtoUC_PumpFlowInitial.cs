/*
 * Copies the initial value of one pump time-program item, such as flow or a solvent percentage,
 * into a data system value. The caller supplies the converter ID and both names, so one class
 * serves every such item. The DDK ID is built from the device's unit ID, its order and the target
 * name, and the result ID comes from the result name.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpFlowInitial: the time program's initial value (flow, %B, %C, %D)
    /// becomes the plain data system value.
    /// </summary>
    public class DDKtoUC_PumpFlowInitial : IPropertyConverter
    {
        string _converterID;
        string _internalDDKID;
        string _internalUCID;

        public DDKtoUC_PumpFlowInitial(string converterID, ModuleUniqueID deviceUID, string targetDDKName, string resultUCName)
        {
            _converterID = converterID;
            _internalDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, targetDDKName, true);
            _internalUCID = PropertyIDCreator.CreateUCID(resultUCName, false);
        }

        public string ConverterID
        {
            get { return _converterID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _internalDDKID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Only the first matching entry is read; later entries with the same ID are ignored.
            IPropertyValueInternal target = targetCollection.FirstOrDefault(one => { return one.ID == _internalDDKID; });
            if (target == null)
            {
                return ConvertResult.NotFound(_internalDDKID);
            }

            double value;
            if (!target.TryGetValue<double>(out value))
            {
                // The mismatch reports the entry's runtime type name against the expected double.
                return ConvertResult.TypeMismatch(target.GetType().Name, "double");
            }

            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<double>(_internalUCID, value) });
        }
    }
}
