/*
 * Maps one device-side recycle threshold value to UC-side recycle properties, in one of two modes
 * fixed at construction. In time-program mode, every matching entry is renamed to a fixed UC
 * time-program ID and kept unchanged, so several timed entries can come out. In the other mode,
 * the first matching value is read as a double and sorted into three cases. A value near zero
 * gives Drain and a value near 9999 gives Recycle. Any other value gives RecycleDrain and also
 * emits the threshold itself.
 */
#region Using Directives

using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

#endregion

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class DDKtoUC_RIDRecycleValve : IPropertyConverter
    {
        /// <summary>
        /// Fixed UC ID for time-program output; unlike the source ID, it does not include the
        /// device's unit or order.
        /// </summary>
        const string UC_TIMEPROGRAM_THRESHOLD_LV            = "@UCTime.RID_DetB_Command_ThresholdLevel";

        const string UC_RECYCLE_MODE                        = "RecycleMode";
        const string UC_THRESHOLD_LV = "RecycleThresholdLevel";

        /// <summary>
        /// Has the same text as UC_THRESHOLD_LV, but it names the device-side source, so it goes
        /// through CreateDDKID.
        /// </summary>
        const string DDK_RECYCLE                            = "RecycleThresholdLevel";

        private readonly string _converterID = string.Empty;

        private string _ddkTargetID = string.Empty;
        private bool _isForTimeProgram;

        #region CreateID

        public DDKtoUC_RIDRecycleValve(string converterID, ModuleUniqueID deviceUID, bool isForTimeProgram)
        {
            _converterID = converterID;
            _isForTimeProgram = isForTimeProgram;
            // The time-program flag is passed to the ID builder, so the source ID is built for the
            // mode chosen here.
            _ddkTargetID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, DDK_RECYCLE, isForTimeProgram);
        }

        #endregion

        #region IPropertyConverter パブリック メソッド

        public string ConverterID
        {
            get
            {
                return _converterID;
            }
        }

        public List<string> GetTargetPropertyIDs()
        {
            // A new list is built on each call, so callers cannot change the stored ID through it.
            return new List<string>() { _ddkTargetID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // In this branch, no match simply gives an empty result rather than a "Not found"
            // error.
            if (this._isForTimeProgram == true)
            {
                var convertedValues = new List<IPropertyValueInternal>();
                foreach (var one in targetCollection)
                {
                    if (one.ID == _ddkTargetID)
                    {
                        var changedPV = one.CreateIDChanged(UC_TIMEPROGRAM_THRESHOLD_LV);
                        convertedValues.Add(changedPV);
                    }
                }
                return new ConvertResult(convertedValues);
            }

            var pv = targetCollection.FirstOrDefault(one => one.ID == _ddkTargetID);
            if (pv == null) return new ConvertResult("Not found : [DDKID]" + _ddkTargetID);

            double rawValue;
            if (pv.TryGetValue(out rawValue) == false) return new ConvertResult("Invalid Type : [DDKID]" + _ddkTargetID);

            // Both special cases are tested with a 1e-10 tolerance instead of exact equality, so
            // 9999.0 stored as 9998.99999999999 still counts as Recycle.
            if (Math.Abs(rawValue) < 1e-10)
            {
                return new ConvertResult(
                    new List<IPropertyValueInternal>
                    {
                        new PropertyValue<string>(UC_RECYCLE_MODE, "Drain"),
                    });
            }
            else if (Math.Abs(9999.0 - rawValue) < 1e-10)
            {
                return new ConvertResult(
                    new List<IPropertyValueInternal>
                    {
                        new PropertyValue<string>(UC_RECYCLE_MODE, "Recycle"),
                    });
            }

            // Any value in between is a real threshold: for example, 500.0 gives RecycleDrain plus
            // RecycleThresholdLevel = 500.0.
            return new ConvertResult(
                new List<IPropertyValueInternal>
                {
                    new PropertyValue<string>(UC_RECYCLE_MODE, "RecycleDrain"),
                    new PropertyValue<double>(UC_THRESHOLD_LV,rawValue),
                });
        }
        #endregion

    }
}
