/*
 * Checks that a chromatogram's AcqOn and AcqOff timetable entries agree with a module's
 * data-acquisition On/Off flag. The constructor builds the full property IDs once. ValidateValues
 * reads the flag and branches to one of two private checks, which look entries up by ID in the
 * supplied collection and stop at the first failure. With acquisition off, any AcqOn or AcqOff
 * entry is rejected. With it on, both entries must exist, AcqOn must sit at time zero, AcqOff must
 * fall within a fixed range, and when a stop time is in use it must equal the AcqOff time.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    public class OneChAcqOnOffValidator : IPropertyValidator
    {
        #region Constructor

        public OneChAcqOnOffValidator(
            IDeviceSettings deviceSettings,
            string validatorID,
            string acquisitionName)
        {
            PropertyIDCreator idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            _validatorID = validatorID;
            _acquisitionName = acquisitionName;
            var uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            // The flag's ID is the module's unique ID string joined to the acquisition name with a
            // dot.
            _dataAcquisitionID = uid.GetUniqueIDString() + "." + _acquisitionName;
            _deviceSettings = deviceSettings;

            // Only the first signal of type Chromatogram is used. If there is none, the
            // constructor returns here and the AcqOn, AcqOff and stop-time IDs stay null.
            var signalSettings = deviceSettings.SignalSettingsList.FirstOrDefault(x => x.Type == SignalType.Chromatogram);
            if (signalSettings == null)
            {
                return;
            }
            // AcqOn and AcqOff get IDs scoped to the signal, while the two stop-time properties
            // are created without one.
            _acqOnID = idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, _acqOnName, true);
            _acqOffID = idCreator.CreateDDKIDWithSignal(signalSettings.SignalID, _acqOffName, true);
            _useAcquisitionStopTimeID = idCreator.CreateDDKID(_useAcquisitionStopTime, false);
            _acquisitionStopTimeID = idCreator.CreateDDKID(_acquisitionStopTime, false);
        }

        #endregion

        #region Public Method


        public string ValidatorID { get { return _validatorID; } }

        public List<string> GetTargetPropertyIDs()
        {
            // All five IDs are listed even when the constructor found no chromatogram signal, so
            // entries may be null.
            return new List<string>
            {
                _dataAcquisitionID,
                _acqOnID,
                _acqOffID,
                _useAcquisitionStopTimeID,
                _acquisitionStopTimeID,
            };
        }

        #region IPropertyValidator メンバ

        /// <summary>
        /// An absent ID yields a Missing result and value set to default(T). An entry whose value
        /// can't be read as T yields an Error. Both results are keyed by the full ID.
        /// </summary>
        private ValidateResult TryGetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkID, out T value)
        {
            var propertyValue = targetCollection.FirstOrDefault(one => one.ID == ddkID);
            if (propertyValue == null)
            {
                value = default(T);
                return ValidateResult.Missing(ddkID, false);
            }
            if (!propertyValue.TryGetValue(out value))
            {
                return ValidateResult.Error(ddkID, false);
            }

            return ValidateResult.OK();
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            bool isAcquisition;//データ取得ON/OFF
            // The flag must be present and readable as bool before either branch runs; otherwise
            // its Missing or Error result is returned unchanged.
            var result = TryGetValue(targetCollection, _dataAcquisitionID, out isAcquisition);
            if (!result.IsOK()) return result;

            if (!isAcquisition)
            {
                return ValidateInNoAcquisition(targetCollection);
            }
            else
            {
                return ValidateInAcquisition(targetCollection);
            }
        }

        private ValidateResult ValidateInAcquisition(List<IPropertyValueInternal> targetCollection)
        {
            var ddkDataAcquisitionOn = targetCollection.FirstOrDefault(x => x.ID == _acqOnID);
            var ddkDataAcquistionOff = targetCollection.FirstOrDefault(x => x.ID == _acqOffID);

            if (ddkDataAcquisitionOn == null)
            {//acqOnなし
                // The literal "{0}" is passed as the first format argument, so the message keeps a
                // {0} slot for a later format step. The device-qualified acquisition name and the
                // "On" value fill the other slots.
                string message = string.Format(ValidateMessage.NeedAcqOnOff,
                    "{0}",
                    _deviceSettings.DeviceName + "." + _acquisitionName,
                    _dataAcquisitionValue);
                // AcqOn is checked before AcqOff, so when both are absent only the AcqOn ID is
                // reported.
                return new ValidateResult(_acqOnID, message, false);
            }

            if (ddkDataAcquistionOff == null)
            {//acqOffなし
                string message = string.Format(ValidateMessage.NeedAcqOnOff,
                    "{0}",
                    _deviceSettings.DeviceName + "." + _acquisitionName,
                    _dataAcquisitionValue);
                return new ValidateResult(_acqOffID, message, false);
            }

            double startTime;
            if (!ddkDataAcquisitionOn.TryGetTime(out startTime))
            {//acqOnなし
                return new ValidateResult(
                 ddkDataAcquisitionOn.ID,
                    ValidateMessage.AcqOnNotStartTime,
                    false);
            };
            // AcqOn must lie at 0.0 within 0.0001. For example, a time of 0.00005 passes and 0.01
            // fails with AcqOnNotStartTime.
            if (_epsilon < Math.Abs(_startTime - startTime))
            {//acqOnの時刻不正
                return new ValidateResult(
                  ddkDataAcquisitionOn.ID,
                    ValidateMessage.AcqOnNotStartTime,
                    false);
            };

            double acqOffTime;
            // An AcqOff entry whose time can't be read ends validation as OK, which skips the
            // range and stop-time checks.
            if (!ddkDataAcquistionOff.TryGetTime(out acqOffTime))
            {
                return ValidateResult.OK();
            }

            // The time is converted to decimal so the bounds 0.01 and 9999.90 compare exactly:
            // 0.01 and 9999.9 pass, while 0.005 and 10000 fail.
            var acqOffValue = Convert.ToDecimal(acqOffTime);
            if (acqOffValue < _minAcqOffTime || _maxAcqOffTime < acqOffValue)
            {
                return new ValidateResult(
                    ddkDataAcquistionOff.ID,
                    ValidateMessage.AcqOffInvalidRange,
                    false);
            }
            bool useAcquisitionStopTime;
            //MS.CompanionSignalにUseAcquisitionStopTimeがない場合、ddkの取得に失敗しResult.Missingとなり中断される
            var result = TryGetValue(targetCollection, _useAcquisitionStopTimeID, out useAcquisitionStopTime);
            if (!result.IsOK()) return result;

            // When no stop time is in use, the AcqOff time needs no further match.
            if (!useAcquisitionStopTime)
            {
                return ValidateResult.OK();
            }

            double acquisitionStopTime;//データ取得時間
            result = TryGetValue(targetCollection, _acquisitionStopTimeID, out acquisitionStopTime);
            if (!result.IsOK()) return result;

            // AcqOff and the stop time must agree within 0.0001. With AcqOff at 10.0, a stop time
            // of 10.00005 passes, while 10.001 returns AcqStopTimeMissmatch on the AcqOff ID.
            if (_epsilon < Math.Abs(acqOffTime - acquisitionStopTime))
            {
                return new ValidateResult(
                    _acqOffID,
                    ValidateMessage.AcqStopTimeMissmatch,
                    false);
            }
            return ValidateResult.OK();
        }

        private ValidateResult ValidateInNoAcquisition(List<IPropertyValueInternal> targetCollection)
        {
            var ddkDataAcquisitionOn = targetCollection.FirstOrDefault(x => x.ID == _acqOnID);
            if (ddkDataAcquisitionOn != null)
            {//acqOnあり
                double value = ddkDataAcquisitionOn.Time;
                // The entry's time fills the first slot, the literal "{0}" keeps a slot open for
                // later formatting, and "Off" names the setting that forbids the entry. AcqOn is
                // reported before AcqOff.
                string message = string.Format(ValidateMessage.NoUseAcqOnOff,
                    value,//{0}
                    "{0}",//{1}
                    _deviceSettings.DeviceName + "." + _acquisitionName,
                    _noDataAcquisitionValue);

                return new ValidateResult(
                    ddkDataAcquisitionOn.ID, message, false);
            };
            var ddkDataAcquistionOff = targetCollection.FirstOrDefault(x => x.ID == _acqOffID);
            if (ddkDataAcquistionOff != null)
            {//acqOffあり
                double value = ddkDataAcquistionOff.Time;
                string message = string.Format(ValidateMessage.NoUseAcqOnOff,
                    value,//{0}
                    "{0}",//{1}
                    _deviceSettings.DeviceName + "." + _acquisitionName,
                    _noDataAcquisitionValue);

                return new ValidateResult(
                    ddkDataAcquistionOff.ID, message, false);
            }
            return ValidateResult.OK();
        }

        /// <summary>
        /// Checks here depend on the acquisition flag, so stand-alone validation always succeeds.
        /// </summary>
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }
        #endregion

        #endregion

        #region Private Field
        readonly IDeviceSettings _deviceSettings;
        readonly string _validatorID;

        private static readonly string _acqOnName = "AcqOn";
        private static readonly string _acqOffName = "AcqOff";
        private static readonly string _useAcquisitionStopTime = "UseAcquisitionStopTime";
        private static readonly string _acquisitionStopTime = "AcquisitionStopTime";
        private readonly string _acquisitionName;
        private readonly string _dataAcquisitionID;
        private readonly string _acqOnID;//acqOnのID
        private readonly string _acqOffID;//acqOffのID
        private readonly string _useAcquisitionStopTimeID;
        private readonly string _acquisitionStopTimeID;

        /// <summary>
        /// The same tolerance serves both the AcqOn-at-zero check and the AcqOff-to-stop-time
        /// match.
        /// </summary>
        static readonly double _epsilon = 0.0001;
        static readonly double _startTime = 0.0;
        static readonly decimal _minAcqOffTime = 0.01M;
        static readonly decimal _maxAcqOffTime = 9999.90M;

        //データ取得する際の値(Chromelon6と同じ)
        private static readonly string _dataAcquisitionValue = "On";
        private static readonly string _noDataAcquisitionValue = "Off";
        #endregion
    }
}
