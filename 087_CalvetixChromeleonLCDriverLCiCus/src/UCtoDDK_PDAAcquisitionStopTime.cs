/*
 * Converts PDA acquisition settings for eight 2D signals, the reference channel and the 3D
 * spectrum into device on and off entries. The constructor gives UCtoDDK_Base the fixed TargetIDs
 * list. ConvertValues looks up each input by its position in that list and checks that every one
 * exists with the expected value type before building the output. All on entries are added before
 * all off entries. The off entries carry a stop time taken either from AcquisitionStopTime or from
 * the related StopTime, depending on UseAcquisitionStopTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.KeyValueMetaData;


namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// PDA - Stop Time covnerter id
    /// </summary>
    public class UCtoDDK_PDAAcquisitionStopTime : IPropertyConverter
    {

        #region  Static Vars...

        /// <summary>
        /// converter id
        /// </summary>
        public static readonly String ID = "AcquisitionStopTime";

        /// <summary>
        /// Looked up in relatedValues, not in the target collection.
        /// </summary>
        private static readonly String STOPTIME_ID = "StopTime";

        /// <summary>
        /// for 2D sig1 & sig2 & sig3 & sig4, ---- 
        /// STOPTIME --> StopTime
        /// DataAcquisition_2D_ChX -> Acq
        /// WavelengthSetting2D_ChX -> Acquire ,etc
        /// </summary>
        public static readonly String[] TargetIDs =
            new String[] {"AcquisitionStopTime", 
            "WavelengthSetting2D_Ch1.Acquire",
            "WavelengthSetting2D_Ch2.Acquire",
            "WavelengthSetting2D_Ch3.Acquire",
            "WavelengthSetting2D_Ch4.Acquire",
            "WavelengthSetting2D_Ch5.Acquire",
            "WavelengthSetting2D_Ch6.Acquire",
            "WavelengthSetting2D_Ch7.Acquire",
            "WavelengthSetting2D_Ch8.Acquire",
            "Acquire3D",
            "OutputReferenceChannel",
            "UseAcquisitionStopTime"
            };

        /// <summary>
        /// {0} takes the one-based 2D channel number, e.g. 3 gives Signal3; the reference and
        /// spectrum names have no placeholder.
        /// </summary>
        internal static readonly String DDK_ID_2DChAcqOff = "@Time.@Signal#Signal{0}.AcqOff";
        internal static readonly String DDK_ID_ReferenceAcqOff = "@Time.@Signal#Reference.AcqOff";
        internal static readonly String DDK_ID_3DAcqOff = "@Time.@Signal#Spectrum.AcqOff";

        internal static readonly String DDK_ID_2DChAcqOn = "@Time.@Signal#Signal{0}.AcqOn";
        internal static readonly String DDK_ID_ReferenceAcqOn = "@Time.@Signal#Reference.AcqOn";
        internal static readonly String DDK_ID_3DAcqOn = "@Time.@Signal#Spectrum.AcqOn";

        /// <summary>
        /// Matches the eight WavelengthSetting2D_ChN entries at TargetIDs indexes 1 to 8.
        /// </summary>
        internal static readonly int SignalCount_2D = 8;
        #endregion Static Vars

        #region Constructors
        /// <summary>
        /// With no device ID, UCtoDDK_Base falls back to the PDA1 prefix for every output name.
        /// </summary>
        public UCtoDDK_PDAAcquisitionStopTime()
            : this(null, ID)
        {
        }
        public UCtoDDK_PDAAcquisitionStopTime(ModuleUniqueID deviceUID, String id)
        {
            // isDDKtoUC stays false, so the target IDs are kept unprefixed and copied into the
            // helper's own list.
            _default = new UCtoDDK_Base(deviceUID, id, UCtoDDK_PDAAcquisitionStopTime.TargetIDs);
        }
        #endregion

        #region private vars
        private UCtoDDK_Base _default;
        #endregion


        #region IPropertyConverter Meathod
        public String ConverterID
        {
            get { return _default.ID; }
        }
        public List<String> GetTargetPropertyIDs()
        {
            return this._default.GetTargetID();
        }
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            ConvertResult returnValue = null;

            // A null or empty collection returns the no-properties result before any lookup.
            if (!_default.CheckConvertValue(targetCollection, out returnValue))
            {
                return returnValue;
            }

            // check input data
            PropertyValue<double> converterTarget = targetCollection.FirstOrDefault(
                m => m.ID == UCtoDDK_PDAAcquisitionStopTime.TargetIDs[0]) as PropertyValue<double>;

            List<PropertyValue<bool>> acqFlagTargets = new List<PropertyValue<bool>>();
            // Index i + 1 maps channel i to TargetIDs[1..8], e.g. i = 0 reads
            // WavelengthSetting2D_Ch1.Acquire.
            for (int i = 0; i < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                acqFlagTargets.Add(
                    targetCollection.FirstOrDefault(m =>
                                m.ID == UCtoDDK_PDAAcquisitionStopTime.TargetIDs[i + 1])
                                as PropertyValue<bool>);
            }
            // With 12 TargetIDs, Length - 2 is index 10, OutputReferenceChannel; these positional
            // lookups depend on the order of TargetIDs.
            PropertyValue<bool> ref_acqFlagTarget = targetCollection.FirstOrDefault(
                m => m.ID == UCtoDDK_PDAAcquisitionStopTime.TargetIDs[UCtoDDK_PDAAcquisitionStopTime.TargetIDs.Length - 2])
                as PropertyValue<bool>;

            // Length - 3 is index 9, Acquire3D.
            PropertyValue<bool> _3d_acqFlagTarget = targetCollection.FirstOrDefault(
                m => m.ID == UCtoDDK_PDAAcquisitionStopTime.TargetIDs[UCtoDDK_PDAAcquisitionStopTime.TargetIDs.Length - 3])
                as PropertyValue<bool>;

            // Length - 1 is index 11, UseAcquisitionStopTime; it is not cast here, and its bool is
            // read later with TryGetValue.
            IPropertyValueInternal useConverterFLGTarget = targetCollection.FirstOrDefault(
                m => m.ID == UCtoDDK_PDAAcquisitionStopTime.TargetIDs[UCtoDDK_PDAAcquisitionStopTime.TargetIDs.Length - 1]);

            PropertyValue<double> relatedStopTarget = relatedValues.FirstOrDefault(m => m.ID == STOPTIME_ID) as PropertyValue<double>;

            // The as casts above yield null when a value exists but has another type, so this
            // check rejects missing and wrongly typed inputs as well as IDs not in the target
            // list.
            if (converterTarget == null || !this._default.GetTargetID().Contains(converterTarget.ID) ||
                acqFlagTargets[0] == null || !this._default.GetTargetID().Contains(acqFlagTargets[0].ID) ||
                acqFlagTargets[1] == null || !this._default.GetTargetID().Contains(acqFlagTargets[1].ID) ||
                acqFlagTargets[2] == null || !this._default.GetTargetID().Contains(acqFlagTargets[2].ID) ||
                acqFlagTargets[3] == null || !this._default.GetTargetID().Contains(acqFlagTargets[3].ID) ||
                acqFlagTargets[4] == null || !this._default.GetTargetID().Contains(acqFlagTargets[4].ID) ||
                acqFlagTargets[5] == null || !this._default.GetTargetID().Contains(acqFlagTargets[5].ID) ||
                acqFlagTargets[6] == null || !this._default.GetTargetID().Contains(acqFlagTargets[6].ID) ||
                acqFlagTargets[7] == null || !this._default.GetTargetID().Contains(acqFlagTargets[7].ID) ||
                ref_acqFlagTarget == null || !this._default.GetTargetID().Contains(ref_acqFlagTarget.ID) ||
                _3d_acqFlagTarget == null || !this._default.GetTargetID().Contains(_3d_acqFlagTarget.ID) ||
                useConverterFLGTarget == null || !this._default.GetTargetID().Contains(useConverterFLGTarget.ID) ||
                relatedStopTarget == null)
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            List<IPropertyValueInternal> plist = new List<IPropertyValueInternal>();
            //Output --> ON --------
            for (int i = 0; i < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                // Only enabled signals get entries; inside the if, Convert.ToInt32 of the flag is
                // always 1, and the second argument is 0 for on entries.
                if (acqFlagTargets[i].Value)
                {
                    String idStr = String.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOn, i + 1);
                    plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(idStr), 0, Convert.ToInt32(acqFlagTargets[i].Value)));
                }
            }
            if (ref_acqFlagTarget.Value)
            {
                plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOn), 0, Convert.ToInt32(ref_acqFlagTarget.Value)));
            }
            if (_3d_acqFlagTarget.Value)
            {
                plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOn), 0, Convert.ToInt32(_3d_acqFlagTarget.Value)));
            }

            //Output --> off --------
            bool useConverterValue;
            // Example: flag true with AcquisitionStopTime 2.5 and StopTime 10 gives 2.5; flag
            // false gives 10.
            if (!useConverterFLGTarget.TryGetValue<bool>(out useConverterValue)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            double DDKValue = useConverterValue ?
                converterTarget.Value : relatedStopTarget.Value;

            // Off entries repeat the on order, so with Ch1, Ch3 and 3D enabled the list is
            // Signal1, Signal3 and Spectrum on, then the same three off with DDKValue; all flags
            // false yield an empty list that still succeeds.
            for (int i = 0; i < UCtoDDK_PDAAcquisitionStopTime.SignalCount_2D; i++)
            {
                if (acqFlagTargets[i].Value)
                {
                    String idStr = String.Format(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_2DChAcqOff, i + 1);
                    plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(idStr), DDKValue, Convert.ToInt32(acqFlagTargets[i].Value)));
                }
            }
            if (ref_acqFlagTarget.Value)
            {
                plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_ReferenceAcqOff), DDKValue, Convert.ToInt32(ref_acqFlagTarget.Value)));
            }
            if (_3d_acqFlagTarget.Value)
            {
                plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(UCtoDDK_PDAAcquisitionStopTime.DDK_ID_3DAcqOff), DDKValue, Convert.ToInt32(_3d_acqFlagTarget.Value)));
            }

            return new ConvertResult(plist);
        }
        #endregion

    }
}
