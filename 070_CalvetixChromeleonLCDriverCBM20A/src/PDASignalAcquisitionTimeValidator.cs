/*
 * Checks the times of the acquisition on or off commands across all PDA acquisition channels of
 * one device. The constructor fixes whether an instance checks AcqOn or AcqOff. It builds the IDs
 * of that command for each 2D signal plus the spectrum and reference channels, and in AcqOff mode
 * it adds the stop-time property IDs to the targets. ValidateValues dispatches on the mode. AcqOn
 * times must all lie at zero; AcqOff times must agree with each other and lie in range, and, when
 * stop time is in use, they must match AcquisitionStopTime. ValidateValuesStandAlone does no
 * checking and returns OK.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    #region using

    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.DataConverter;
    using Calvetix.ChromeleonLCDriver.DataValidator;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CustomValidateMessage = Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources.ValidateMessage;
    #endregion using

    /// <summary>
    /// <para>
    /// PDAのAcqOn/Offで時刻の整合性を取るために利用するクラス。
    /// Onの場合は、０であることの整合をとる。
    /// Offの場合は他、のAcqOn/Offとも検証し、UseAcquistionStopTimeと
    /// AcquisitionStopTimeも検証する
    /// </para>
    /// <para>
    /// ユーザがAcqOnを指定した場合は、０であることの整合性を取る。
    /// AcqOffの場合は、すべての指定が一致することを検証する。
    /// UseAcquistionStopTimeとAcquisitionStopTimeに設定があり、自動時間で処理を実行した場合は、
    /// AcquisitionStopTimeと処理を実行した時刻が同じ事を検証する、
    /// </para>
    /// </summary>
    public class PDASignalAcquisitionTimeValidator : IPropertyValidator
    {
        private static readonly string _useAcquisitionStopTime = "UseAcquisitionStopTime";
        private static readonly string _acquisitionStopTime = "AcquisitionStopTime";

        /// <summary>
        /// Tolerance for every time comparison here. For example, 1.0 and 1.00005 count as equal,
        /// while 1.0 and 1.001 do not.
        /// </summary>
        private static readonly double _epsilon = 0.0001;

        /// <summary>
        /// The AcqOn command must lie within _epsilon of this value.
        /// </summary>
        private static readonly double _startTime = 0.0;
        /// <summary>
        /// The AcqOff range is inclusive at both ends and is compared as decimal.
        /// </summary>
        private static readonly decimal _minAcqOffTime = 0.01M;
        private static readonly decimal _maxAcqOffTime = 9999.90M;

        /// <summary>
        /// Set once by the constructor; it chooses between ValidateAcqOn and ValidateAcqOff.
        /// </summary>
        private bool _isAcqOff;
        private readonly PropertyIDCreator _idCreator;
        private readonly string _useAcquisitionStopTimeID;
        private readonly string _acquisitionStopTimeID;
        /// <summary>
        /// IDs of the chosen command for every channel. They serve as targets and also pick the
        /// command entries out of the collection in ValidateAcqOff.
        /// </summary>
        private readonly List<string> _acqOnOffs;
        private readonly List<string> _targets;
        /// <summary>
        /// When true, UseAcquisitionStopTime is not a target, and ValidateAcqOff skips reading that
        /// flag and always compares against AcquisitionStopTime.
        /// </summary>
        private readonly bool _isStandAlone;
        private readonly string _validatorID;
        /// <summary>
        /// PdaSignalAcquisitionTimeValidatorクラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="deviceSettings">デバイスの設定情報</param>
        /// <param name="isAcqOff">PdaSignalAcquisitionTimeValidatorクラスのの初期化指定。Off:true. On:false</param>
        /// <param name="isStandAlone">PdaSignalAcquisitionTimeValidatorクラスのユースケースを単体使用・複合使用の切り分け。単体：true。複合：false</param>
        public PDASignalAcquisitionTimeValidator(IDeviceSettings deviceSettings, bool isAcqOff, bool isStandAlone)
        {
            // Builds the device-level IDs of the two stop-time properties.
            this._idCreator = new PropertyIDCreator(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            this._isStandAlone = isStandAlone;
            this._acqOnOffs = CreateAcquisitionCommand(deviceSettings, isAcqOff);
            this._isAcqOff = isAcqOff;
            this._validatorID = isAcqOff ? "PDAStopTime" : "PDAStartTime";
            this._useAcquisitionStopTimeID = _idCreator.CreateDDKID(_useAcquisitionStopTime);
            this._acquisitionStopTimeID = _idCreator.CreateDDKID(_acquisitionStopTime);
            // The targets list is a copy, so adding the stop-time IDs leaves _acqOnOffs holding
            // only command IDs.
            this._targets = new List<string>(_acqOnOffs);
            if (this._isAcqOff)
            {
                if (!this._isStandAlone)
                {
                    this._targets.Add(_useAcquisitionStopTimeID);
                }

                this._targets.Add(_acquisitionStopTimeID);
            }
        }

        private static List<string> CreateAcquisitionCommand(IDeviceSettings deviceSettings, bool isAcqOff)
        {
            var propertyNames = new List<string>();
            var acqOnOffCommand = isAcqOff ? PDASignalAcquisitionValidator.CommandAcqOff : PDASignalAcquisitionValidator.CommandAcqOn;
            for (int index = 0; index < PDASignalAcquisitionValidator.SignalCount; index++)
            {
                // Channels are numbered from 1. If SignalCount were 2, the list would hold 2D
                // channels 1 and 2, then spectrum, then reference: four IDs in all.
                propertyNames.Add(string.Format(PDASignalAcquisitionValidator.Property2DFormat, index + 1, acqOnOffCommand));
            }

            propertyNames.Add(string.Format(PDASignalAcquisitionValidator.PropertySpectrumFormat, acqOnOffCommand));
            propertyNames.Add(string.Format(PDASignalAcquisitionValidator.PropertyReferenceFormat, acqOnOffCommand));
            // IDs are built with no signal ID and isTimeStep false.
            return propertyNames.Select(x => PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, null, x, false)).ToList();
        }

        /// <inheritdoc />
        public string ValidatorID => this._validatorID;

        /// <inheritdoc />
        public List<string> GetTargetPropertyIDs()
        {
            return this._targets;
        }

        /// <inheritdoc />
        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            if (this._isAcqOff)
            {
                return this.ValidateAcqOff(targetCollection);
            }
            else
            {
                return this.ValidateAcqOn(targetCollection);
            }
        }

        private ValidateResult ValidateAcqOn(List<IPropertyValueInternal> targetCollection)
        {
            // No AcqOn entries means there is nothing to check.
            if (targetCollection == null || targetCollection.Count == 0)
            {
                return ValidateResult.OK();
            }

            // Any entry without a time fails. The result always names the first entry of the
            // collection, whichever entry failed.
            if (targetCollection.Any(x => !x.TryGetTime(out double time)))
            {
                return new ValidateResult(targetCollection[0].ID, CustomValidateMessage.AcqOnNotStartTime, false);
            }

            // Uses Time only after TryGetTime succeeded for every entry. For example, AcqOn at
            // 0.00005 passes and AcqOn at 0.001 fails.
            if (targetCollection.Select(x => x.Time).Any(x => _epsilon < Math.Abs(_startTime - x)))
            {
                return new ValidateResult(targetCollection[0].ID, CustomValidateMessage.AcqOnNotStartTime, false);
            }

            return ValidateResult.OK();
        }

        private ValidateResult ValidateAcqOff(List<IPropertyValueInternal> targetCollection)
        {
            // An empty collection gives Missing targeted at the UseAcquisitionStopTime ID. This
            // also happens in stand-alone mode, where that ID is not a target.
            if (targetCollection == null || targetCollection.Count == 0)
            {
                return ValidateResult.Missing(this._useAcquisitionStopTimeID, true);
            }

            // Only the command entries are kept. When none are set, the result is OK and the
            // stop-time properties are not examined.
            var possibles = targetCollection.Where(x => _acqOnOffs.Contains(x.ID)).ToList();
            if (possibles.Count == 0)
            {
                return ValidateResult.OK();
            }

            if (possibles.Any(x => !x.TryGetTime(out double time)))
            {
                return new ValidateResult(possibles[0].ID, CustomValidateMessage.AcqOffNotSameTime, false);
            }

            IEnumerable<double> stopTimes = possibles.Select(x => x.Time);
            double firstStopTime = possibles.First().Time;
            // Every stop time is compared with the first one. For example, 5.0, 5.00005 and
            // 4.99995 agree, while 5.0 and 5.01 do not.
            if (stopTimes.Any(x => _epsilon < Math.Abs(firstStopTime - x)))
            {
                return new ValidateResult(possibles[0].ID, CustomValidateMessage.AcqOffNotSameTime, false);
            }

            // The time is converted to decimal to match the decimal bounds. For example, 0.005 and
            // 10000 are both out of range.
            decimal firstStopTimeDecimal = Convert.ToDecimal(firstStopTime);
            if (firstStopTimeDecimal < _minAcqOffTime || _maxAcqOffTime < firstStopTimeDecimal)
            {
                return new ValidateResult(possibles[0].ID, CustomValidateMessage.AcqOffInvalidRange, false);
            }

            if (!this._isStandAlone)
            {
                // In combined mode the flag must be present and readable as bool. When it is
                // false, the AcquisitionStopTime comparison is skipped.
                var caseUse = this.TryGetValue(targetCollection, this._useAcquisitionStopTimeID, out bool useAcquisitionStopTime);
                if (!caseUse.IsOK())
                {
                    return caseUse;
                }

                if (useAcquisitionStopTime == false)
                {
                    return ValidateResult.OK();
                }
            }

            // In stand-alone mode this step is always reached, so AcquisitionStopTime must be
            // present and readable as double.
            var caseStopTime = this.TryGetValue(targetCollection, this._acquisitionStopTimeID, out double stopTime);
            if (!caseStopTime.IsOK())
            {
                return caseStopTime;
            }

            // The command time must match the configured stop time. For example, 10.0 against
            // 10.00005 passes, and 10.0 against 10.5 gives AcqStopTimeMissmatch.
            if (_epsilon < Math.Abs(firstStopTime - stopTime))
            {
                return new ValidateResult(possibles[0].ID, CustomValidateMessage.AcqStopTimeMissmatch, false);
            }

            return ValidateResult.OK();
        }

        private ValidateResult TryGetValue<T>(List<IPropertyValueInternal> targetCollection, string ddkID, out T value)
        {
            // The first entry with this ID wins. Results use the raw ID as their target, with no
            // signal-name prefix.
            var appliedData = targetCollection.FirstOrDefault(one => one.ID == ddkID);
            if (appliedData == null)
            {
                value = default(T);
                return ValidateResult.Missing(ddkID, true);
            }

            if (!appliedData.TryGetValue(out value))
            {
                return ValidateResult.Error(ddkID, true);
            }

            return ValidateResult.OK();
        }

        /// <inheritdoc />
        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            // Returns OK without looking at the collection.
            return ValidateResult.OK();
        }

        /// <inheritdoc />
        public bool IsFlowDeviceValidator()
        {
            // This validator is never treated as a flow-device validator.
            return false;
        }
    }
}
