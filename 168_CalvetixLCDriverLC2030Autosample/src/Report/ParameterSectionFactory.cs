/*
 * Builds one report parameter entry for each key value and gives the co-injection reagent volume
 * and use-source-volume pair special handling. A null result means no entry is shown for that
 * value.
 */
using System.Linq;
using System.Collections.Generic;

using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Autosampler.Report
{
    internal class ParameterSectionFactory : IParameterSectionFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        public ParameterSectionFactory(ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;
        }
        
        public ParameterData Create(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            // FirstOrDefault yields null when no identification has a matching ID, and that null
            // is passed on to CreateByRCValue unchanged.
            var targetId = rcIdCollection.FirstOrDefault((oneID) => { return oneID.ID == rcValue.ID; });
            ParameterData result = _parameterDataFactory.CreateByRCValue(targetId, rcValue);
            if ("Pretreat_CoInjection_ReagentVolume" == rcValue.ID)
            {
                // If the flag is missing from the collection or is not a bool value, the whole
                // reagent volume entry is dropped.
                var coInjectionUseSourceVolumeValue = rcValueCollection.FirstOrDefault((oneValue) => { return (oneValue.ID == "Pretreat_CoInjection_UseSourceVolume"); }) as IUCKeyValueBool;
                if (coInjectionUseSourceVolumeValue == null)
                {
                    return null;
                }

                // When the flag is true, the number is replaced by the "same as sample" text and
                // the unit is cleared, so no unit appears after the text.
                if (coInjectionUseSourceVolumeValue.Value)
                {
                    result.Value = Resources.MethodReportStrings.Pretreat_CoInjection_ReagentVolume_SameAsSample;
                    result.Unit = string.Empty;
                }
                return result;
            }

            // 「試薬-試料量同一」は表示しない
            if ("Pretreat_CoInjection_UseSourceVolume" == rcValue.ID)
            {
                // The flag's value appears on the report only through the reagent volume entry
                // above.
                return null;
            }

            return result;
        }
    }
}
