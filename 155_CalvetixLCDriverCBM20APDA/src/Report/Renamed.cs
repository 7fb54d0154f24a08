/*
 * Builds report parameter rows from a method's key-value settings. NamedValueIDConverter remaps
 * the sampling-rate ID according to the method's select mode. ParameterInteractionRule sends each
 * value down one of three paths: stop-time IDs and time-constant IDs each go through a rule that
 * reads a paired bool from the same value collection, and every other ID goes straight to the
 * ParameterDataFactory. In both rules the flag row itself is reported only in ShowHidden report
 * mode.
 */
namespace Calvetix.LCDriver.CBM20A.PDA.Report
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.LCDriver.CBM20A.PDA.Resources;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LCBase;
    using Calvetix.LCDriver.LCBase.Resources;
    using Calvetix.LCDriver.LCBaseUI;
    using Calvetix.LCDriver;
    using KeyValueInterfaces = Calvetix.UniversalControl.KeyValueInterfaces;
    using KeyValueIdentificationInterfaces = Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        private MethodData _method;

        public NamedValueIDConverter(MethodData method)
        {
            this._method = method;
        }

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // Only the SamplingRate ID is ever remapped; every other ID passes through unchanged.
            if (rcKeyValyeID != "SamplingRate")
            {
                return rcKeyValyeID;
            }
            // A SamplingRateSelectMode of 0 or less keeps the plain ID; for example, mode 1 turns
            // "SamplingRate" into "SamplingRate_MS".
            if (0 < this._method.SamplingRateSelectMode)
            {
                return (rcKeyValyeID + "_MS");
            }
            return rcKeyValyeID;
        }
    }
    class ParameterInteractionRule : IParameterSectionFactory
    {
        #region PrivateMembers

        private static readonly string ID_AcquisitionStopTime = "AcquisitionStopTime";
        private static readonly string ID_UseAcquisitionStopTime = "UseAcquisitionStopTime";
        private static readonly string[] IDList_StopTime = new string[] { ID_AcquisitionStopTime, ID_UseAcquisitionStopTime };
        private static readonly string ID_TimeConstant = "TimeConstant";
        private static readonly string ID_TimeConstant_NoFilter = "TimeConstant_NoFilter";
        private static readonly string[] IDList_TimeConstant = new string[] { ID_TimeConstant, ID_TimeConstant_NoFilter };

        #endregion PrivateMembers

        #region IParameterSectionFactory メンバー

        private ParameterDataFactory _parameterDataFactory;

        public ParameterInteractionRule(ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;
        }

        public DataHelper.ParameterData Create(
                  KeyValueInterfaces.IUCKeyValue rcValue
                , List<KeyValueIdentificationInterfaces.IUCKeyIdentification> rcIdCollection
                , List<KeyValueInterfaces.IUCKeyValue> rcValueCollection)
        {
            // The stop-time pair is checked before the time-constant pair. Any other ID is paired
            // with the first identification whose ID matches, or with null when none does.
            if (IDList_StopTime.Any(id => id == rcValue.ID))
            {
                return ApplyStopTimeRule(rcValue, rcIdCollection, rcValueCollection);
            }
            else if (IDList_TimeConstant.Any(id => id == rcValue.ID))
            {
                return ApplyTimeConstantRule(rcValue, rcIdCollection, rcValueCollection);
            }
            return _parameterDataFactory.CreateByRCValue(
                  rcIdCollection.FirstOrDefault(oneID => (oneID.ID == rcValue.ID))
                , rcValue);
        }

        private DataHelper.ParameterData ApplyStopTimeRule(
                  KeyValueInterfaces.IUCKeyValue rcValue
                , List<KeyValueIdentificationInterfaces.IUCKeyIdentification> rcIdCollection
                , List<KeyValueInterfaces.IUCKeyValue> rcValueCollection)
        {
            var id = rcIdCollection.FirstOrDefault(oneID => (oneID.ID == rcValue.ID));
            var parameterData = this._parameterDataFactory.CreateByRCValue(id, rcValue);

            // The stop time depends on its UseAcquisitionStopTime flag from the same collection.
            // If that flag is absent or is not a bool key value, the row is dropped by returning
            // null.
            if (rcValue.ID == ID_AcquisitionStopTime)
            {
                var useData = rcValueCollection.FirstOrDefault(oneValue => (oneValue.ID == ID_UseAcquisitionStopTime)) as KeyValueInterfaces.IUCKeyValueBool;
                if (useData == null)
                {
                    return null;
                }
                else if (!useData.Value)
                {
                    // When the flag is false, the stored time is replaced with a fixed report
                    // string. The unit is cleared so that no unit follows the text.
                    parameterData.Value = MethodReportStrings.AcquisitionStopTime_SameAsStopTime;
                    parameterData.Unit = string.Empty;
                }
                return parameterData;
            }

            // Reached only for the UseAcquisitionStopTime flag itself, which is shown only in
            // ShowHidden mode.
            if (OptionalSettings.Settings.ReportMode != EnumReportMode.ShowHidden)
            {
                return null;
            }
            return parameterData;
        }

        private DataHelper.ParameterData ApplyTimeConstantRule(
                  KeyValueInterfaces.IUCKeyValue rcValue
                , List<KeyValueIdentificationInterfaces.IUCKeyIdentification> rcIdCollection
                , List<KeyValueInterfaces.IUCKeyValue> rcValueCollection)
        {
            var id = rcIdCollection.FirstOrDefault(oneID => (oneID.ID == rcValue.ID));
            var parameterData = this._parameterDataFactory.CreateByRCValue(id, rcValue);

            // The time constant depends on its TimeConstant_NoFilter flag. A missing or non-bool
            // flag drops the row.
            if (rcValue.ID == ID_TimeConstant)
            {
                var noFilterData = rcValueCollection.FirstOrDefault(oneValue => (oneValue.ID == ID_TimeConstant_NoFilter)) as KeyValueInterfaces.IUCKeyValueBool;
                if (noFilterData == null)
                {
                    return null;
                }
                else if (noFilterData.Value)
                {
                    // With no filter the row reads "0" whatever value is stored. The unit from the
                    // factory is kept.
                    parameterData.Value = "0";
                }
                return parameterData;
            }
            // Reached only for the TimeConstant_NoFilter flag, which is hidden unless the mode is
            // ShowHidden.
            if (OptionalSettings.Settings.ReportMode != EnumReportMode.ShowHidden)
            {
                return null;
            }
            return parameterData;
        }

        #endregion IParameterSectionFactory メンバー
    }
}
