/*
 * Turns detector acquisition settings into per-signal on and off entries for a module, with a
 * shared helper class that supplies the converter ID, the target list, device-prefixed output
 * names and error results. The detector converter builds its target ID list and hands it to a
 * UCtoDDK_Base instance. On each ConvertValues call it reads the acquisition flag, the optional
 * wavelength mode, the stop-time choice and the related StopTime, then returns either one
 * ConvertResult holding the generated entries or an invalid-value result. Every output name is
 * built by CreateDDKID and then prefixed with the device unique ID by FormatDDKProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonLCDriver.KeyValueMetaData;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.GenericData;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_DetAcquisitionStopTime : IPropertyConverter
    {
        /// <summary>
        /// Supplies the converter ID and target list and formats output names; it is created in the
        /// constructor, so every other member relies on the constructor having run.
        /// </summary>
        private UCtoDDK_Base _default;

        public UCtoDDK_DetAcquisitionStopTime(ModuleUniqueID deviceUID, int numberOfSignals)
        {
            // _targetIDs is already an empty list here because field initializers run before the
            // constructor body; ConvertValues requires all three of these IDs.
            _targetIDs.Add(ID_ACQ_STOPTIME);
            _targetIDs.Add(ID_USE_DET_ACQ_STOPTIME);
            _targetIDs.Add(ID_DET_ACQ_FLAG);
            // WavelengthMode is a target only when the module has more than one signal; with one
            // signal ConvertValues finds no such value and falls back to mode 1.
            if (1 < numberOfSignals)
            {
                _targetIDs.Add(ID_WAVELENGTH_MODE);
            }

            // UCtoDDK_Base copies the list with AddRange, so later changes to _targetIDs are not
            // seen through GetTargetPropertyIDs.
            _default = new UCtoDDK_Base(deviceUID, ID_ACQ_STOPTIME, _targetIDs);
            _numberOfSignals = numberOfSignals;
            _moduleUID = deviceUID;
        }

        #region IPropertyConverter

        public string ConverterID
        {
            get { return _default.ID; }
        }
        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }
        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Each value is picked by ID; the three required ones and the related StopTime must
            // all be present, while WavelengthMode may be absent.
            IPropertyValueInternal converterTarget = targetCollection.FirstOrDefault(m => m.ID == ID_ACQ_STOPTIME);
            IPropertyValueInternal utilyzeTarget = targetCollection.FirstOrDefault(m => m.ID == ID_USE_DET_ACQ_STOPTIME);
            IPropertyValueInternal acqFlagTarget = targetCollection.FirstOrDefault(m => m.ID == ID_DET_ACQ_FLAG);
            IPropertyValueInternal wavelengthModeTarget = targetCollection.FirstOrDefault(m => m.ID == ID_WAVELENGTH_MODE);

            IPropertyValueInternal relatedStopTarget = relatedValues.FirstOrDefault(m => m.ID == STOPTIME_ID);

            if (converterTarget == null || utilyzeTarget == null || acqFlagTarget == null || relatedStopTarget == null)
            {
                return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            bool isOn;
            if (!acqFlagTarget.TryGetValue<bool>(out isOn)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();

            int wavelengthModeValue = 0;
            if (wavelengthModeTarget != null)
            {
                if (!wavelengthModeTarget.TryGetValue<int>(out wavelengthModeValue)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();
                
            }
            // The mode caps how many signals are switched: the read value when WavelengthMode is
            // present, otherwise one signal.
            int mode = (wavelengthModeTarget != null) ? wavelengthModeValue : 1;

            List<IPropertyValueInternal> plist = new List<IPropertyValueInternal>();
            if (isOn)
            {
                // The break limits the loop to min(mode, _numberOfSignals) iterations, e.g. 4
                // signals with mode 2 emit Signal1 and Signal2 only, and a mode of 0 or below
                // emits nothing; because of the break, i < mode is always true inside, so each
                // value is 1.
                for (int i = 0; i < _numberOfSignals; i++)
                {
                    if (mode <= i)
                        break;

                    string idStr = CreateDDKID(true, i);
                    int value = Convert.ToInt32(i < mode);
                    plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(idStr), 0, value));
                }
            }

            // These reads come after the on entries are built, but any failure still returns an
            // invalid-value result and the partial list is dropped; when acquisition is off they
            // are still checked and an empty list is returned.
            bool useConverterValue;
            if (!utilyzeTarget.TryGetValue<bool>(out useConverterValue)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            double stopTime;
            if (!converterTarget.TryGetValue<double>(out stopTime)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();
            double stopTime_rel;
            if (!relatedStopTarget.TryGetValue<double>(out stopTime_rel)) return UCtoDDK_Base.CreateConvertResult_InvalidValue();

            // Example: UseAcquisitionStopTime true, AcquisitionStopTime 5.0 and StopTime 10.0 give
            // 5.0; with the flag false the result is 10.0.
            double stopDdkValue = useConverterValue ? stopTime : stopTime_rel;

            // Off entries follow all on entries in the list and carry the chosen stop time where
            // the on entries carry 0.
            if (isOn)
            {
                for (int i = 0; i < _numberOfSignals; i++)
                {
                    if (mode <= i)
                        break;

                    string idStr = CreateDDKID(false, i);
                    int value = Convert.ToInt32(i < mode);
                    plist.Add(new PropertyValue<int>(_default.FormatDDKProperty(idStr), stopDdkValue, value));
                }
            }

            return new ConvertResult(plist);
        }
        #endregion

        public const string ID_ACQ_STOPTIME = "AcquisitionStopTime";
        public const string ID_USE_DET_ACQ_STOPTIME = "UseAcquisitionStopTime";
        public const string ID_DET_ACQ_FLAG = "DataAcquisition";
        public const string ID_WAVELENGTH_MODE = "WavelengthMode";
        private const string STOPTIME_ID = "StopTime";
        private const string DDK_ID_ChAcqOff = "@Time.@Signal#Signal{0}.AcqOff";
        private const string DDK_ID_ChAcqOn = "@Time.@Signal#Signal{0}.AcqOn";

        private List<string> _targetIDs = new List<string>();

        private int _numberOfSignals;

        private ModuleUniqueID _moduleUID;

        private string CreateDDKID(bool isAcqOnCommand, int chIndex)
        {
            string fmt = isAcqOnCommand ? DDK_ID_ChAcqOn : DDK_ID_ChAcqOff;
            string chNumberString = _moduleUID.GetUnitID() == "SYSCON" ? string.Empty : (chIndex + 1).ToString();
            return string.Format(fmt, chNumberString);
        }
    }

    /// <summary>
    /// Shared helper for converters that holds the converter ID, its target IDs and the device
    /// prefix for output names, and builds the standard error results.
    /// </summary>
    public class  UCtoDDK_Base
    {

        #region variables
        private static readonly String ErrorMessage_NoProperty = "No properties";
        private static readonly String ErrorMessage_InvalidValue = "Invalid values";
        private String _id = "";
        private List<String> _targetIDList = new List<String>();

        /// <summary>
        /// Prefix used by FormatDDKProperty when the constructor gets a null deviceUID.
        /// </summary>
        private String _deviceUniqueID = "PDA1";
        #endregion

        #region Constructors
        public UCtoDDK_Base(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID deviceUID, String id, List<String> targetIDList, bool isDDKtoUC = false)
        {
            if (deviceUID != null)
            {
                this._deviceUniqueID = deviceUID.GetUniqueIDString();
            }

            this._id = id;

            // In this mode the passed list itself is rewritten with the device prefix before being
            // copied, so the caller's list changes too; _deviceUniqueID must already be set, as it
            // is above.
            if (isDDKtoUC)
            {
                for (int i = 0; i < targetIDList.Count; i++)
                {
                    targetIDList[i] = FormatDDKProperty(targetIDList[i]);
                }
            }

            this._targetIDList.AddRange(targetIDList);
        }

        public UCtoDDK_Base(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID deviceUID, String id, String targetID, bool isDDKtoUC = false) :
            this(deviceUID, id, new List<String>(new String[] { targetID }), isDDKtoUC)
        {

        }
        public UCtoDDK_Base(Calvetix.ChromeleonLCDriver.AbstructInstrument.ModuleUniqueID deviceUID, String id, String[] targetIDs, bool isDDKtoUC = false) :
            this(deviceUID, id, new List<String>(targetIDs), isDDKtoUC)
        {

        }

        #endregion

        #region Public Functions
        public String ID
        {
            get { return this._id; }
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// Adds an ID only if an equal one is not already listed, so repeated calls keep a single
        /// copy.
        /// </summary>
        internal void AddSpecialTargetID(String id)
        {
            if (this._targetIDList.Exists(m => m == id))
            {
                return;
            }
            this._targetIDList.Add(id);
        }

        internal List<String> GetTargetID()
        {
            // Returns a fresh copy, so callers can add or remove items without changing the
            // converter's own list.
            List<string> newList = new List<string>();
            newList.AddRange(this._targetIDList);
            return newList;
        }

        internal String FormatDDKProperty(String ddkID)
        {

            // Example: prefix "PDA1" and "Polarity" give "PDA1.Polarity".
            return string.Format("{0}.{1}", this._deviceUniqueID, ddkID);
        }

        internal String FormatUCNetProperty(String UCID)
        {

            return UCID;
        }

        /// <summary>
        /// Rejects only a null or empty collection, setting the no-properties result and returning
        /// false; on success convertResult stays null and the caller goes on to check individual
        /// values.
        /// </summary>
        internal bool CheckConvertValue(List<IPropertyValueInternal> targetCollection, out ConvertResult convertResult)
        {
            convertResult = null;

            bool result = true;

            if (targetCollection == null || targetCollection.Count < 1)
            {
                convertResult = CreateConvertResult_NoProperty();
                result = false;
            }

            return result;
        }

        internal static ConvertResult CreateConvertResult_InvalidValue()
        {
            return new ConvertResult(ErrorMessage_InvalidValue);
        }
        internal static ConvertResult CreateConvertResult_NoProperty()
        {
            return new ConvertResult(ErrorMessage_NoProperty);
        }
        #endregion

    }
}
