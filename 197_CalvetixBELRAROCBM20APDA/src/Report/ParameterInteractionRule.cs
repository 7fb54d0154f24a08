/*
 * Builds report rows for method parameters, special-casing two pairs of linked key values. Stop
 * time and time constant are each printed according to their companion boolean flag, while the
 * flags themselves appear only when the optional report mode is ShowHidden; any other ID goes
 * straight to the ParameterDataFactory. A null return leaves the parameter off the report.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    class ParameterInteractionRule : IParameterSectionFactory
    {
        private static readonly string ID_AcquisitionStopTime = "AcquisitionStopTime";
        private static readonly string ID_UseAcquisitionStopTime = "UseAcquisitionStopTime";
        /// <summary>
        /// Each array groups a value with its controlling flag so both IDs reach the same rule
        /// method.
        /// </summary>
        private static readonly string[] IDList_StopTime = { ID_AcquisitionStopTime, ID_UseAcquisitionStopTime };

        private static readonly string ID_TimeConstant = "TimeConstant";
        private static readonly string ID_TimeConstant_NoFilter = "TimeConstant_NoFilter";
        private static readonly string[] IDList_TimeConstant = { ID_TimeConstant, ID_TimeConstant_NoFilter };

        ParameterDataFactory _parameterDataFactory;

        public ParameterInteractionRule(ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;
        }

        public ParameterData Create(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            // Create checks the stop time list before the time constant list; an ID in neither
            // falls through to the factory with the first identification sharing its ID, or null
            // if none matches.
            if (IDList_StopTime.Any(id => id == rcValue.ID))
            {
                return ApplyStopTimeRule(rcValue, rcIdCollection, rcValueCollection);
            }

            if (IDList_TimeConstant.Any(id => id == rcValue.ID))
            {
                return ApplyTimeConstantRule(rcValue, rcIdCollection, rcValueCollection);
            }

            // defult rule
            return _parameterDataFactory.CreateByRCValue(rcIdCollection.FirstOrDefault(oneID => oneID.ID == rcValue.ID), rcValue);
        }

        private ParameterData ApplyStopTimeRule(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            IUCKeyIdentification rcId = rcIdCollection.FirstOrDefault(oneID => oneID.ID == rcValue.ID);
            ParameterData printData = _parameterDataFactory.CreateByRCValue(rcId, rcValue);

            if (rcValue.ID == ID_AcquisitionStopTime)  
            {
                // Show StopTime always at ConfigReport
                IUCKeyValueBool UseStopTime = rcValueCollection.FirstOrDefault(oneValue => oneValue.ID == ID_UseAcquisitionStopTime) as IUCKeyValueBool;
                // Without a boolean flag in the collection the stop time cannot be interpreted, so
                // its row is dropped.
                if (UseStopTime == null)
                {
                    return null;
                }

                // Example: UseAcquisitionStopTime false prints the fixed same-as-stop-time text
                // with no unit; true keeps the factory's value and unit.
                if (!UseStopTime.Value)
                {
                    // Replace StopTime value
                    printData.Value = LCBase.Resources.MethodReportStrings.AcquisitionStopTime_SameAsStopTime;
                    printData.Unit = string.Empty;
                }

                return printData;

            }

            // when UseAcquisitionStopTime
            IOptionalSettings settings = OptionalSettings.Settings;
            // Reached only for the flag itself, whose row is printed just in ShowHidden mode.
            if (settings.ReportMode != EnumReportMode.ShowHidden)
            {    
                // Normal report. Don't show UseAcquisitionStopTime value.
                return null;
            }

            return printData;
        }

        private ParameterData ApplyTimeConstantRule(IUCKeyValue rcValue, List<IUCKeyIdentification> rcIdCollection, List<IUCKeyValue> rcValueCollection)
        {
            IUCKeyIdentification rcId = rcIdCollection.FirstOrDefault(oneID => oneID.ID == rcValue.ID);
            ParameterData printData = _parameterDataFactory.CreateByRCValue(rcId, rcValue);

            if (rcValue.ID == ID_TimeConstant)
            {
                IUCKeyValueBool isNoTimeConstant = rcValueCollection.FirstOrDefault(oneValue => oneValue.ID == ID_TimeConstant_NoFilter) as IUCKeyValueBool;
                // A missing TimeConstant_NoFilter flag drops the time constant row, mirroring the
                // stop time rule.
                if (isNoTimeConstant == null)
                {
                    return null;
                }

                // Example: with the no-filter flag true the row shows 0 in place of the stored
                // time constant, while its unit is kept.
                if (isNoTimeConstant.Value)
                {
                    // Replace TimeConstant value
                    printData.Value = "0";
                }

                return printData;

            }

            // when TimeConstant_NoFilter
            IOptionalSettings settings = OptionalSettings.Settings;
            // The no-filter flag itself appears only when the report mode is ShowHidden.
            if (settings.ReportMode != EnumReportMode.ShowHidden)
            {    
                // Normal report.
                return null;
            }

            return printData;
        }
    }
}
