/*
 * Builds report parameter entries from key-value settings, with ParameterDataFactory producing the
 * base entry. The acquisition stop time and its enable flag are then dropped or rewritten by
 * optional settings, and a null return leaves the entry out of the result.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.LCBase
{
    public class WithEndTimeParameterFactory : IParameterSectionFactory
    {
        ParameterDataFactory _parameterDataFactory;
        public WithEndTimeParameterFactory( ParameterDataFactory parameterDataFactory )
        {
            _parameterDataFactory = parameterDataFactory;
        }

        public ParameterData Create(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            // When no identification matches, rcId is null and is passed on unchanged.
            IUCKeyIdentification rcId = rcIdCollection.FirstOrDefault(oneID => oneID.ID == rcValue.ID);

            ParameterData pd = _parameterDataFactory.CreateByRCValue(rcId, rcValue);
            if (rcValue.ID == "AcquisitionStopTime")
            {
                // The as cast yields null when the flag is absent or not a boolean, so the entry
                // is dropped below.
                var rcUseAcquisitionStopTime = rcValueCollection.FirstOrDefault(oneValue => oneValue.ID == "UseAcquisitionStopTime") as IUCKeyValueBool;

                IOptionalSettings os = OptionalSettings.Settings;
                if (rcUseAcquisitionStopTime == null ) return null;
                if (!os.DetectorAcqEndTimeEnabled) return null;

                // With the flag off, the stored time is replaced by fixed text and the unit is
                // cleared.
                if (!rcUseAcquisitionStopTime.Value)
                {
                    pd.Value = MethodReportStrings.AcquisitionStopTime_SameAsStopTime;
                    pd.Unit = string.Empty;
                }
                return pd;
            }
            if (rcValue.ID == "UseAcquisitionStopTime")
            {
                // The flag itself is listed only in ShowHidden report mode.
                if (OptionalSettings.Settings.ReportMode != EnumReportMode.ShowHidden)
                {
                    return null;
                }
                return pd;
            }
            return pd;
        }
    }
}
