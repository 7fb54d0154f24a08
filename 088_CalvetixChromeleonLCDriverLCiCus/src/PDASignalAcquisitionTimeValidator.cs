/*
 * Checks that the AcqOn times, or else the AcqOff times, of the eight PDA signal channels, the
 * spectrum and the reference all agree. The constructor builds the target IDs from the formats and
 * constants of PDASignalAcquisitionValidator and hands them to a BaseValidator, which supplies
 * ValidatorID and the target list. ValidateValues walks the supplied values. For AcqOn, every time
 * must be 0. For AcqOff, the first time found becomes the reference, and that time must also lie
 * within 0.01 to 9999.9. Stand-alone validation always passes.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    public class PDASignalAcquisitionTimeValidator : IPropertyValidator
    {
        private BaseValidator _base;
        /// <summary>
        /// Decides both which command the target IDs use and which rule ValidateValues applies.
        /// </summary>
        private bool _isAcqOff;
        /// <summary>
        /// Two times count as equal when they differ by no more than this tolerance.
        /// </summary>
        private double _epsilon = 0.0001;

        public PDASignalAcquisitionTimeValidator(ModuleUniqueID uid, string id, bool isAcqOff)
        {
            List<String> commands = CreateAcquisitionCommand(isAcqOff);
            this._base = new BaseValidator(uid, id, commands);
            _isAcqOff = isAcqOff;
        }

        private static List<string> CreateAcquisitionCommand(bool isAcqOff)
        {
            List<String> commands = new List<string>();
            String command = (isAcqOff) ? PDASignalAcquisitionValidator.CommandAcqOff : PDASignalAcquisitionValidator.CommandAcqOn;
            for (int i = 0; i < PDASignalAcquisitionValidator.SignalCount; ++i)
            {
                commands.Add(String.Format(PDASignalAcquisitionValidator.Property2DFormat, i + 1, command));
            }
            commands.Add(String.Format(PDASignalAcquisitionValidator.PropertySpectrumFormat, command));
            commands.Add(String.Format(PDASignalAcquisitionValidator.PropertyReferenceFormat, command));
            return commands;
        }

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _base.GetTargetPropertyIDs();
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            bool isError = false;
            // The reference time stays null until the first readable time in AcqOff mode, or is
            // fixed at 0 in AcqOn mode.
            double? set = null;
            if (_isAcqOff == false)
            {
                // AcqOn時刻が全て0でチェック
                set = 0.0d;
            }
            double value = 0.0d;
            foreach(IPropertyValueInternal pv in targetCollection)
            {
                // Values that are not PropertyValue<int>, or whose TryGetTime fails, are skipped
                // without affecting the result.
                if (pv is PropertyValue<int>)
                {
                    if (pv.TryGetTime(out value))
                    {
                        if (set == null)
                        {
                            set = value;
                        }
                        else if (_epsilon < Math.Abs(set.Value - value))
                        {
                            // For example, a reference of 1.0 and a value of 1.0002 differ by
                            // 0.0002, which is more than 0.0001, so checking stops at this first
                            // mismatch.
                            isError = true;
                            break;
                        }
                    }
                }
            }
            if (isError)
            {
                // The error is always reported against the first target ID (Signal1), whichever
                // value mismatched.
                return new ValidateResult(GetTargetPropertyIDs()[0], CreateErrorMessage(), false);
            }
            else if(_isAcqOff &&(null != set)) 
            {
                // The reference is non-null here only if some AcqOff time was read; with none, the
                // range check is skipped and the result is OK.
                decimal acqOffTime = System.Convert.ToDecimal(set.Value);
                if(acqOffTime < 0.01m || 9999.9m < acqOffTime)
                {
                    // 0.01秒よりも小さい、9999.90秒よりも長かったらエラー
                    return new ValidateResult(GetTargetPropertyIDs()[0], Resources.ValidateMessage.ValidateError_AcqOffInvalidRange, false);
                }
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateResult.OK();
        }

        public bool IsFlowDeviceValidator()
        {
            return false;
        }

        /// <summary>
        /// The message depends on the mode: differing AcqOff times, or an AcqOn time that is not 0.
        /// </summary>
        private string CreateErrorMessage()
        {
            if(_isAcqOff)
            {
                return Resources.ValidateMessage.ValidateError_AcqOffNotSameTime;
            }
            return Resources.ValidateMessage.ValidateError_AcqOnNotStartTime;
        }
    }
}
