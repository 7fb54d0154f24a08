/*
 * Checks the program steps of an instrument method for one device unit and gathers every problem
 * as a ValidateResult in an OverallValidateResult. Validate runs two passes in order. The first
 * covers steps at retention zero, the initial step, and applies per-unit rules on which commands
 * and properties may not be set there. The second covers later steps and checks them against the
 * per-unit list of DDK keys a time program may change. Both passes match steps to the given
 * ICMProperty list by symbol, and the device's UnitID selects which hard-coded rule tables apply.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// Holds no state beyond the readonly rule tables below, which are never modified, so one
    /// instance can validate any number of methods.
    /// </summary>
    public  class DriverMethodPreValidator : IDriverMethodPreValidator
    {
        /// <summary>
        /// Initial-step results are added before time-step results, each ValidateResult passed to
        /// AddErrorMessage on its own.
        /// </summary>
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProperties, IProgramSteps programSteps)
        {
            OverallValidateResult overallReuslt = new OverallValidateResult();
            this.ValidateInitialSteps(deviecSettings, cmProperties, programSteps).ForEach((ValidateResult one) =>
            {
                overallReuslt.AddErrorMessage(one);
            });
            this.ValidateTimeSteps(deviecSettings, cmProperties, programSteps).ForEach((ValidateResult one) =>
            {
                overallReuslt.AddErrorMessage(one);
            });

            return overallReuslt;
        }

        #region initialステップ用チェック

        /// <summary>
        /// Initialステップに登録可能かどうかのチェックを行います
        /// </summary>
        private List<ValidateResult> ValidateInitialSteps(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
        {
            List<ValidateResult> validateResult = new List<ValidateResult>();

            // A step counts as initial when its retention lies within RETENTION_TIME_DELTA of zero
            // on either side: 0.0000005 min counts, 0.01 min does not. Only commands backed by a
            // property in cmProeprties and not named in _noCheckDDKKeys are kept. The query is
            // lazy, so each foreach below filters programSteps again.
            var commandSteps = programSteps.OfType<ICommandStep>().Where(one => !this._noCheckDDKKeys.Contains(one.Command.Name) && cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command)).Where(one => Math.Abs(one.Retention.Minutes) < RETENTION_TIME_DELTA);

            if (deviceSettings.UnitID == "SYSCON")
            {
                // On the SYSCON unit, start, LC stop and event commands at time zero are reported
                // under their raw command name with false as the third argument.
                foreach (var oneInvalidStep in commandSteps.Where(one => one.Command.Name == StandardCommandID.Start.ToString() || one.Command.Name == StandardCommandID.LCStop.ToString() || one.Command.Name == StandardCommandID.Event.ToString()))
                {
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Command.Name, Message.Error_TimeProgramInInitial, false);
                    validateResult.Add(invalidStep);
                }
            }

            // Every considered command other than Inject and AcqOn is reported here with its
            // display name from GetDDKName and true. A command already caught by the SYSCON check
            // above therefore yields a second result for the same step.
            foreach (var oneInvalidStep in commandSteps.Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command)).Where(one => one.Command.Name != "Inject" && one.Command.Name != "AcqOn"))
            {
                ICMProperty oneProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidStep.Command);
                ValidateResult invalidStep = null;

                if (oneProperty == null)
                {
                    invalidStep = new ValidateResult(oneInvalidStep.Command.Name, Message.Error_TimeProgramInInitial, false);
                }
                else
                {
                    invalidStep = new ValidateResult(GetDDKName(oneProperty.DDKKey, deviceSettings), Message.Error_TimeProgramInInitial, true);
                }

                validateResult.Add(invalidStep);
            }

            // Property assignments are filtered the same way as the commands: at time zero, backed
            // by a property, and not named in _noCheckDDKKeys.
            var propertyAssignmentSteps = programSteps.OfType<IPropertyAssignmentStep>().Where(one => !this._noCheckDDKKeys.Contains(one.Property.Name) && cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)).Where(one => Math.Abs(one.Retention.Minutes) < RETENTION_TIME_DELTA); ;

            if (deviceSettings.UnitID == "SYSCON")
            {
                // On SYSCON, an injection triggered by assigning PerformInject may not sit in the
                // initial step.
                foreach (var oneInvalidStep in propertyAssignmentSteps.Where(one => one.Property.Name == StandardPropertyID.PerformInject.ToString()))
                {
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Property.Name, Message.Error_TimeProgramInInitial, false);
                    validateResult.Add(invalidStep);
                }
            }

            if (deviceSettings.UnitID == "SAMPLER")
            {
                // On SAMPLER, wash and purge assignments are likewise refused at time zero.
                foreach (var oneInvalidStep in propertyAssignmentSteps.Where(one => one.Property.Name == StandardPropertyID.Wash.ToString() || one.Property.Name == StandardPropertyID.Purge.ToString()))
                {
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Property.Name, Message.Error_TimeProgramInInitial, false);
                    validateResult.Add(invalidStep);
                }
            }

            // A property is rejected from the initial step when its category is anything other
            // than Method, or when its DDK key is listed for this unit in
            // _timeProgramOnlyPropertyDDkKeys. So an ordinary method setting such as the flow
            // passes, and listed keys are flagged regardless of category.
            foreach (var oneInvalidStep in propertyAssignmentSteps.Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)).Where(one => cmProeprties.First(oneProperty => oneProperty.Symbol == one.Property).PropertyType.Category != PropertyCategory.Method || (this._timeProgramOnlyPropertyDDkKeys.ContainsKey(deviceSettings.UnitID) && this._timeProgramOnlyPropertyDDkKeys[deviceSettings.UnitID].Contains(cmProeprties.First(oneProperty => oneProperty.Symbol == one.Property).DDKKey))))
            {
                ICMProperty oneProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidStep.Property);
                ValidateResult invalidStep = null;

                if (oneProperty == null)
                {
                    invalidStep = new ValidateResult(oneInvalidStep.Property.Name, Message.Error_TimeProgramInInitial, false);
                }
                else
                {
                    invalidStep = new ValidateResult(GetDDKName(oneProperty.DDKKey, deviceSettings), Message.Error_TimeProgramInInitial, true);
                }

                validateResult.Add(invalidStep);
            }

            return validateResult;
        }
        #endregion

        #region time programステップ用チェック

        private List<ValidateResult> ValidateTimeSteps(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
        {
            // Units with no entry in _timeProgramDDkKeys skip every time-step check, including the
            // SYSCON and SAMPLER rules below.
            if (!this._timeProgramDDkKeys.ContainsKey(deviceSettings.UnitID))
            {
                return new List<ValidateResult>();
            }

            List<ValidateResult> validateResult = new List<ValidateResult>();
            List<KeyValuePair<string, double>> registeredPrpoertyToTimeStep = new List<KeyValuePair<string, double>>();

            // Only steps strictly later than RETENTION_TIME_DELTA count as time steps, so a
            // retention such as -0.5 min falls in neither this pass nor the initial one. Unlike
            // the initial pass, commands need not match a property to reach the SYSCON check.
            var commandSteps = programSteps.OfType<ICommandStep>().Where(one => !this._noCheckDDKKeys.Contains(one.Command.Name)).Where(one => RETENTION_TIME_DELTA < one.Retention.Minutes);

            if (deviceSettings.UnitID == "SYSCON")
            {
                foreach (var oneInvalidStep in commandSteps.Where(one => one.Command.Name == StandardCommandID.Start.ToString() || one.Command.Name == StandardCommandID.LCStop.ToString() || one.Command.Name == StandardCommandID.Event.ToString()))
                {
                    // The retention fills the message's first slot. The literal text "{0}" fills
                    // the second, so if the message uses {1}, a {0} placeholder remains in the
                    // formatted text.
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Command.Name, string.Format(Message.Error_InvalidTimeStep, oneInvalidStep.Retention.Minutes, "{0}"), false);
                    validateResult.Add(invalidStep);
                }
            }

            // Records the DDK key and time of each command backed by a property, except AcqOff, so
            // that all keys can be checked against the allowed list in one loop at the end.
            foreach (var one in commandSteps.Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command) && one.Command.Name != "AcqOff"))
            {
                ICMProperty oneProperty = cmProeprties.FirstOrDefault(one2 => one2.Symbol == one.Command);

                if (oneProperty != null)
                {
                    registeredPrpoertyToTimeStep.Add(new KeyValuePair<string, double>(oneProperty.DDKKey, one.Retention.Minutes));
                }
            }

            var propertyAssignmentSteps = programSteps.OfType<IPropertyAssignmentStep>().Where(one => !this._noCheckDDKKeys.Contains(one.Property.Name)).Where(one => RETENTION_TIME_DELTA < one.Retention.Minutes);

            if (deviceSettings.UnitID == "SYSCON")
            {
                foreach (var oneInvalidStep in propertyAssignmentSteps.Where(one => one.Property.Name == StandardPropertyID.PerformInject.ToString()))
                {
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Property.Name, string.Format(Message.Error_InvalidTimeStep, oneInvalidStep.Retention.Minutes, "{0}"), false);
                    validateResult.Add(invalidStep);
                }
            }

            if (deviceSettings.UnitID == "SAMPLER")
            {
                foreach (var oneInvalidStep in propertyAssignmentSteps.Where(one => one.Property.Name == StandardPropertyID.Wash.ToString() || one.Property.Name == StandardPropertyID.Purge.ToString()))
                {
                    ValidateResult invalidStep = new ValidateResult(oneInvalidStep.Property.Name, Message.Error_TimeProgramInInitial, false);
                    validateResult.Add(invalidStep);
                }
            }

            // Matched property assignments are recorded the same way, after the unit-specific
            // checks above.
            foreach (var one in propertyAssignmentSteps.Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)))
            {
                ICMProperty oneProperty = cmProeprties.FirstOrDefault(one2 => one2.Symbol == one.Property);

                if (oneProperty != null)
                {
                    registeredPrpoertyToTimeStep.Add(new KeyValuePair<string, double>(oneProperty.DDKKey, one.Retention.Minutes));
                }
            }

            // Each recorded pair whose key is not allowed for this unit yields its own result, so
            // a key used at 1.0 and 3.0 min is reported twice, once with each time. For PUMP, a
            // Flow.Nominal change at 2.5 min passes. For PDA, whose list is empty, every matched
            // step after zero is reported.
            foreach (var one in registeredPrpoertyToTimeStep)
            {
                if (!this._timeProgramDDkKeys[deviceSettings.UnitID].Contains(one.Key))
                {
                    // The property is found again by DDK key rather than by symbol, taking the
                    // first entry in cmProeprties with that key, and that entry supplies the
                    // reported name.
                    ICMProperty oneProperty = cmProeprties.FirstOrDefault(oneProperty2 => oneProperty2.DDKKey == one.Key);

                    if (oneProperty != null)
                    {
                        ValidateResult invalidStep = new ValidateResult(GetDDKName(oneProperty.DDKKey, deviceSettings), string.Format(Message.Error_InvalidTimeStep, one.Value, "{0}"), true);
                        validateResult.Add(invalidStep);
                    }
                }
            }

            return validateResult;
        }
        #endregion

        /// <summary>
        /// DDKKeyに対応するName(表示名)を返します
        /// </summary>
        private string GetDDKName(string ddkKey, IDeviceSettings deviceSettings)
        {
            // Only keys beginning with @Signal are rewritten. Any other key is returned as its own
            // display name.
            if (ddkKey.StartsWith("@Signal") == false)
            {
                return ddkKey;
            }

            var ddkKeys = ddkKey.Split('.');

            // A signal key with no dot has no part to append after the signal name, so it is
            // returned unchanged.
            if (ddkKeys.Count() < 2)
            {
                return ddkKey;
            }

            // For "@Signal#Signal1.ExWavelength" the first part is "@Signal#Signal1" and the ID is
            // "Signal1". If that signal's Name is "Channel A", the result is "Channel
            // A.ExWavelength".
            string signalID = ddkKeys.First().Substring("@Signal#".Length);
            ISignalSettings oneSignal = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);

            // With no matching signal in the device settings, the raw key is shown instead.
            if (oneSignal == null)
            {
                return ddkKey;
            }

            return oneSignal.Name + ddkKey.Substring(ddkKeys.First().Length);
        }

        /// <summary>
        /// These entries are compared with the step's command or property name, not its DDK key.
        /// Steps with these names are skipped by both passes.
        /// </summary>
        private readonly List<string> _noCheckDDKKeys = new List<string>() { "ClearError", "LCStop", "SystemCheck_Run", "SystemCheck_Abort", "SystemCheck_Result_Next", "SystemCheck_Result_Previous", "Power", "Reset", "AbortRun", "AutoPurge_Run", "AutoPurge_CancelAll" };

        /// <summary>
        /// For each unit ID, the DDK keys a step after time zero may change. Matched steps with any
        /// other key are reported by ValidateTimeSteps, and units missing from this table get no
        /// time-step checks. Signal keys are written with their signal ID, the form GetDDKName
        /// expects.
        /// </summary>
        private readonly Dictionary<string, List<string>> _timeProgramDDkKeys = new Dictionary<string, List<string>>()
            {
                {"SYSCON", new List<string>(){"Event", "Start", "LCStop", "PumpPurge"}},
                {"PUMP", new List<string>(){"SolenoidValve", "Solvent", "Degasser", "Flow.Nominal", "%B.Value", "%C.Value", "%D.Value", "%B.Curve", "%C.Curve", "%D.Curve", "FlowProgram_Stop"}},
                {"OVEN", new List<string>(){"Temperature.Nominal", "OvenOff", "ValvePosition"}},
                {"SAMPLER", new List<string>(){"Wash", "PerformInject", "Purge", "Inject"}},
                {"FLD", new List<string>(){"@Signal#Signal1.ExWavelength", "@Signal#Signal1.EmWavelength", "@Signal#Signal2.ExWavelength", "@Signal#Signal2.EmWavelength", "@Signal#Signal3.ExWavelength", "@Signal#Signal3.EmWavelength", "@Signal#Signal4.ExWavelength", "@Signal#Signal4.EmWavelength", "Lamp","Response", "TempCtrl", "Output.Gain", "Output.Sensitivity", "Analog1.OutputRange", "Analog2.OutputRange", "RFPlot", "Autozero", "Mark"}},
                {"UVD", new List<string>(){"@Signal#Signal1.Wavelength", "@Signal#Signal2.Wavelength", "Lamp","Response", "Polarity", "Waste", "Autozero"}},
                {"RID", new List<string>(){"Response", "Polarity", "RecycleThresholdLevel", "Temperature.Nominal", "RecorderOutputRange", "Balance", "RIDPurgeStart", "RIDPurgeEnd", "Autozero", "Mark"}},
                {"PDA", new List<string>()}
            };

        /// <summary>
        /// For each unit ID, property DDK keys refused in the initial step even when their category
        /// is Method. A unit with no entry or an empty list adds no extra initial-step rejections.
        /// </summary>
        private readonly Dictionary<string, List<string>> _timeProgramOnlyPropertyDDkKeys = new Dictionary<string, List<string>>()
            {
                {"SYSCON", new List<string>(){"PumpPurge"}},
                {"PUMP", new List<string>(){"SolenoidValve"}},
                {"OVEN", new List<string>(){}},
                {"SAMPLER", new List<string>(){}},
                {"FLD", new List<string>(){}},
                {"UVD", new List<string>(){ "Waste"}},
                {"RID", new List<string>() },
                {"PDA", new List<string>()}
            };

        /// <summary>
        /// Tolerance in minutes that decides whether a retention counts as zero. It separates
        /// initial steps from time-program steps in both passes.
        /// </summary>
        private const double RETENTION_TIME_DELTA = 0.000001;
    }
}
