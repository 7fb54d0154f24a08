/*
 * Checks that the acquisition-on or acquisition-off commands of all signals, the spectrum and the
 * reference share one time. The constructor builds the command ID list for one kind, and
 * ValidateValues compares the times of the timed integer entries it is given. For AcqOn every time
 * must be within tolerance of 0. For AcqOff every time must match the first one found, and that
 * time must lie between 0.01 and 9999.90.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.PDA.CustomValidators.Resources;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    public class SignalAcquisitionTimeValidator : IPropertyValidator
    {
        private BaseValidator _base;
        private bool _isAcqOff;
        /// <summary>
        /// Times within 0.0009 of each other count as the same time.
        /// </summary>
        private double _epsilon = 0.0009;

        //--------------------------------------------------------------------------

        public SignalAcquisitionTimeValidator(ModuleUniqueID uid, string id, bool isAcqOff)
        {
            // The kind is fixed at construction, and _isAcqOff selects both the seed time and the
            // error messages.
            var ddkIDs = CreateAcquisitionCommand(isAcqOff);
            _base = new BaseValidator(uid, id, ddkIDs);
            _isAcqOff = isAcqOff;
        }

        //--------------------------------------------------------------------------

        private static List<string> CreateAcquisitionCommand(bool isAcqOff)
        {
            var res = new List<string>();
            var line = isAcqOff ? SignalAcquisitionValidator.CommandAcqOff : SignalAcquisitionValidator.CommandAcqOn;

            for ( int i = 0; i < SignalAcquisitionValidator.SignalCount; i++ )
            {
                // Signal entries come first, so the first target ID, where errors are reported, is
                // signal 1's command.
                res.Add(string.Format(SignalAcquisitionValidator.Property2DFormat, i + 1, line));
            }
            // The list ends with one spectrum entry and one reference entry, SignalCount + 2 in
            // all.
            res.Add(string.Format(SignalAcquisitionValidator.PropertySpectrumFormat, line));
            res.Add(string.Format(SignalAcquisitionValidator.PropertyReferenceFormat, line));

            return res;
        }

        //--------------------------------------------------------------------------

        #region IPropertyValidator メンバ

        public string ValidatorID
        {
            get { return _base.ValidatorID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return _base.GetTargetPropertyIDs();
        }

        public ValidateResult ValidateValues(List<IPropertyValue> targetCollection)
        {
            var isError = false;

            // 0 をセットするか、 nullable な何かに入れることでしか
            // 初期化の方法がなかった…
            double? time = null;
            // AcqOn is seeded with 0, so each time must be within 0.0009 of 0. AcqOff starts empty
            // and takes the first time found as its reference.
            if ( !_isAcqOff )
            {
                time = new double?(0);
            }

            double t = 0;
            PropertyValue<int> pv = null;
            foreach ( var p in targetCollection )
            {
                // Only integer-typed entries that carry a time are compared, and all other entries
                // are ignored.
                pv = p as PropertyValue<int>;
                if ( pv != null && p.TryGetTime(out t) )
                {
                    if ( time == null )
                    {
                        time = t;
                    }
                    else
                    {
                        // t と AcqXX の時間は同時刻でなければならない
                        // ただし、AcqOff の時間範囲だけは別の因子あり
                        if ( _epsilon < Math.Abs(time.Value - t) )
                        {
                            isError = true;
                            // Stops at the first mismatch, and the error is reported against the
                            // first target ID.
                            break;
                        }
                    }
                }
            }

            if ( isError )
            {
                return new ValidateResult(GetTargetPropertyIDs()[0], CreateErrorMessage());
            }

            if ( _isAcqOff )
            {
                // With no timed entry found, AcqOff passes.
                if ( time != null )
                {
                    // The bounds are compared as decimal. For example 0.005 and 9999.95 are
                    // rejected, while 0.01 and 9999.90 pass.
                    var t2 = Convert.ToDecimal(time.Value);

                    if ( t2 < 0.01m ||
                        9999.90m < t2 )
                    {
                        return new ValidateResult(GetTargetPropertyIDs()[0], ValidateMessage.ValidateError_AcqOffInvalidRange);
                    }
                }
            }
            return new ValidateResult();
        }

        #endregion

        //--------------------------------------------------------------------------

        private string CreateErrorMessage()
        {
            // AcqOff reports a time mismatch, and AcqOn reports a nonzero start time.
            if ( _isAcqOff )
            {
                return ValidateMessage.ValidateError_AcqOffNotSameTime;
            }
            return ValidateMessage.ValidateError_AcqOnNotStartTime;
        }
    }
}
