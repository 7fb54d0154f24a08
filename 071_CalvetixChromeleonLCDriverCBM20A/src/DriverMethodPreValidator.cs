/*
 * Checks one module's instrument-method program steps against per-module tables of forbidden names
 * and allowed timed steps, and gathers every problem into one result. Validate resolves the
 * module's unit and first reports steps that set forbidden commands or properties. It then drops
 * those steps by name and runs the initial-step and timed-step checks on the steps that remain.
 * Steps at retention zero are judged as initial settings, and steps after zero are checked against
 * the module's list of timed DDK keys. Steps are linked to driver properties by comparing symbols
 * with the supplied CM property list, and error names for signal keys are rewritten to the
 * configured signal name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver.Properties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// The only state is the four private read-only tables below, and no method in this class
    /// changes them, so results depend only on the arguments passed to Validate.
    /// </summary>
    public class DriverMethodPreValidator : IDriverMethodPreValidator
    {
        /// <summary>
        /// Tolerance, in minutes, that splits steps into initial and timed. A step counts as
        /// initial when the absolute value of its retention is below this value, and as timed when
        /// its retention is above it. A retention of -1.0 fits neither test, so no initial or timed
        /// check looks at that step.
        /// </summary>
        private static readonly double RETENTION_TIME_DELTA = 0.000001;

        /// <summary>
        /// DDK keys each module accepts as timed steps. A timed step whose DDK key is not in its
        /// module's list is reported. A module missing from this dictionary gets no checks at all,
        /// because every validator returns early for it. An empty list, as for SYSCON,
        /// means any timed step on that module is reported.
        /// </summary>
        private readonly Dictionary<UnitID, List<String>> _timeProgramDDKKeys =
            new Dictionary<UnitID, List<string>>()
                {
                    {
                        UnitID.PUMP, new List<String>
                                         {
                                             "Event", "Start", "PumpPurge", "Power", "TimeProgram_Stop",
                                             "SolventA", "SolventB", "SolventC", "Flow.Nominal", 
                                             "%B.Value", "%C.Value", "%D.Value", "%B.Curve", "%C.Curve", "%D.Curve", "FlowProgram_Stop"
                                         }
                    },
                    {
                        UnitID.OVEN, new List<string>
                                          {
                                              "Temperature.Nominal", "OvenOff", "LinearTemperature", "LeftValve", "RightValve"
                                          }
                    },
                    {
                        UnitID.SAMPLER, new List<String>
                                          {
                                              "Purge", "Wash", "PerformInject", "Inject"
                                          }
                    },
                    {
                        UnitID.UVD, new List<String>
                                           {
                                               "Response", "Polarity", "CellTemperature.Nominal", 
                                               "LampMode", "RecorderSettings.RecorderRange", "Autozero", "Waste", "SPDPlot", "Mark",
                                               "@Signal#Signal1.Wavelength", "@Signal#Signal2.Wavelength"
                                           }
                    },
                    {
                        UnitID.FLD, new List<String>
                                           {
                                               "Lamp", "Response", "RecorderSettings.Gain", "RecorderSettings.Sensitivity", 
                                               "TempCtrl", "Analog1.OutputRange", "Analog2.OutputRange", "RFPlot", "Mark", "Autozero", 
                                               "@Signal#Signal1.ExWavelength", "@Signal#Signal1.EmWavelength",
                                               "@Signal#Signal2.ExWavelength", "@Signal#Signal2.EmWavelength",
                                               "@Signal#Signal3.ExWavelength", "@Signal#Signal3.EmWavelength",
                                               "@Signal#Signal4.ExWavelength", "@Signal#Signal4.EmWavelength"
                                           }
                    },
                    {
                        UnitID.RID, new List<String>
                                          {
                                              "Response", "Polarity", "CellTemperature.Nominal", "Autozero", "Balance",
                                              "RecorderSettings.OutputRange","RecycleThresholdLevel", "Mark", "RIDPurgeStart",
                                              "RIDPurgeEnd"
                                          }
                    },
                    {
                        UnitID.SYSCON, new List<String>
                                                          {
                                                          }
                    },
                    {
                        UnitID.AD, new List<String>
                                               {
                                               }
                    },
                    {
                        UnitID.SUBCON, new List<String>
                                          {
                                              "ValveA.Position", "ValveB.Position", "ValveC.Position", "ValveD.Position",
                                              "SolenoidValve.Position", "DegassingUnit.Mode"
                                          }
                    }
                };
        /// <summary>
        /// DDK keys that may only appear as timed steps. ValidateInitialProperties reports a
        /// time-zero property step whose key is listed here even when its category is Method.
        /// Without this table, such a step would pass as an ordinary initial setting. An empty list
        /// means the module has no such keys. Contains is case-sensitive, so a key must match
        /// exactly.
        /// </summary>
        private readonly Dictionary<UnitID, List<String>> _timeProgramOnlyPropertyDDkKeys =
            new Dictionary<UnitID, List<string>>()
                {
                    {
                        UnitID.PUMP, new List<String>
                                         {
                                             "Start", "PumpPurge"
                                         }
                    },
                    {
                        UnitID.OVEN, new List<string>
                                          {
                                              "OvenOff", "LinearTemperature"
                                          }
                    },
                    {
                        UnitID.SAMPLER, new List<String>
                                          {
                                              "Purge", "Wash", "PerformInject"
                                          }
                    },
                    {
                        UnitID.UVD, new List<String>
                                           {
                                               "Waste", "SPDPlot", "Mark"
                                           }
                    },
                    {
                        UnitID.FLD, new List<String>
                                          {
                                              "RFPlot", "Mark"
                                          }
                    },
                    {
                        UnitID.RID, new List<String>
                                          {
                                              "AutoZero", "Mark", "RIDPurgeStart", "RIDPurgeEnd"
                                          }
                    },
                    {
                        UnitID.SYSCON, new List<String>
                                                          {
                                                          }
                    },
                    {
                        UnitID.AD, new List<String>
                                               {
                                               }
                    },
                    {
                        UnitID.SUBCON, new List<String>
                                          {
                                          }
                    }
                };

        /// <summary>
        /// Names that must never be set on a module, matched against the step's command or property
        /// symbol name, not its DDK key. FLD has no entry, so this check is skipped for it.
        /// </summary>
        private readonly Dictionary<UnitID, List<String>> _invalidDDKCommandsAndProperties =
            new Dictionary<UnitID, List<string>>
                {
                    {
                        UnitID.PUMP, new List<String>
                                         {
                                             "Connected", "Connect", "Disconnect"
                                         }
                    },
                    {
                        UnitID.OVEN, new List<string>()
                    },
                    {
                        UnitID.SAMPLER, new List<String>()
                                          {
                                              "Volume", "Position"
                                          }
                    },
                    {
                        UnitID.UVD, new List<String>
                                           {
                                           }
                    },
                    {
                        UnitID.RID, new List<String>
                                          {
                                          }
                    },
                    {
                        UnitID.SYSCON, new List<String>
                                                          {
                                                          }
                    },
                    {
                        UnitID.AD, new List<String>
                                               {
                                               }
                    },
                    {
                        UnitID.SUBCON, new List<String>
                                          {
                                          }
                    }
                };

        /// <summary>
        /// Forbidden entries per module. ValidateInvalidCommandAndProperties compares these against
        /// the DDK key of the step's matched CM property. Validate compares the same entries
        /// against the command or property symbol name when it filters steps before the initial and
        /// timed checks.
        /// </summary>
        private readonly Dictionary<UnitID, List<String>> _invalidCommandsAndProperties =
            new Dictionary<UnitID, List<string>>
                {
                    {
                        UnitID.PUMP, new List<String>
                                         {
                                             "ClearError", "LCStop", "Activated", "Activation", "Autopurge_Run", "Autopurge_CancelAll",
                                             "MobilePhaseSettings_PumpA.AlarmLevel", 
                "MobilePhaseSettings_PumpA.CapacityA",
                "MobilePhaseSettings_PumpA.CapacityB",
                "MobilePhaseSettings_PumpA.CapacityC",
                "MobilePhaseSettings_PumpA.CapacityD",
                "MobilePhaseSettings_PumpA.LevelCheck",
                "MobilePhaseSettings_PumpA.SolventNameA",
                "MobilePhaseSettings_PumpA.SolventNameB",
                "MobilePhaseSettings_PumpA.SolventNameC",
                "MobilePhaseSettings_PumpA.SolventNameD",
                "MobilePhaseSettings_PumpB.AlarmLevel",
                "MobilePhaseSettings_PumpB.CapacityA",
                "MobilePhaseSettings_PumpB.CapacityB",
                "MobilePhaseSettings_PumpB.CapacityC",
                "MobilePhaseSettings_PumpB.CapacityD",
                "MobilePhaseSettings_PumpB.LevelCheck",
                "MobilePhaseSettings_PumpB.SolventNameA",
                "MobilePhaseSettings_PumpB.SolventNameB",
                "MobilePhaseSettings_PumpB.SolventNameC",
                "MobilePhaseSettings_PumpB.SolventNameD",
                "MobilePhaseSettings_PumpC.AlarmLevel",
                "MobilePhaseSettings_PumpC.CapacityA",
                "MobilePhaseSettings_PumpC.CapacityB",
                "MobilePhaseSettings_PumpC.CapacityC",
                "MobilePhaseSettings_PumpC.CapacityD",
                "MobilePhaseSettings_PumpC.LevelCheck",
                "MobilePhaseSettings_PumpC.SolventNameA",
                "MobilePhaseSettings_PumpC.SolventNameB",
                "MobilePhaseSettings_PumpC.SolventNameC",
                "MobilePhaseSettings_PumpC.SolventNameD",
                "MobilePhaseSettings_PumpA_ResetA",
                "MobilePhaseSettings_PumpA_ResetB",
                "MobilePhaseSettings_PumpA_ResetC",
                "MobilePhaseSettings_PumpA_ResetD",
                "MobilePhaseSettings_PumpB_ResetA",
                "MobilePhaseSettings_PumpB_ResetB",
                "MobilePhaseSettings_PumpB_ResetC",
                "MobilePhaseSettings_PumpB_ResetD",
                "MobilePhaseSettings_PumpC_ResetA",
                "MobilePhaseSettings_PumpC_ResetB",
                "MobilePhaseSettings_PumpC_ResetC",
                "MobilePhaseSettings_PumpC_ResetD"
                                         }
                    },
                    {
                        UnitID.OVEN, new List<string>
                                          {
                                          }
                    },
                    {
                        UnitID.SAMPLER, new List<String>()
                                          {
                                              "RinseSolutionSettings_R0.AlarmLevel", 
                "RinseSolutionSettings_R0.Capacity",
                "RinseSolutionSettings_R0.LevelCheck",
                "RinseSolutionSettings_R0.SolventName",
                "RinseSolutionSettings_R1.AlarmLevel",
                "RinseSolutionSettings_R1.Capacity",
                "RinseSolutionSettings_R1.LevelCheck",
                "RinseSolutionSettings_R1.SolventName",
                "RinseSolutionSettings_R2.AlarmLevel",
                "RinseSolutionSettings_R2.Capacity",
                "RinseSolutionSettings_R2.LevelCheck",
                "RinseSolutionSettings_R2.SolventName",
                "RinseSolutionSettings_R0_Reset",
                "RinseSolutionSettings_R1_Reset",
                "RinseSolutionSettings_R2_Reset"
                                          }
                    },
                    {
                        UnitID.UVD, new List<String>
                                           {}
                    },
                    {
                        UnitID.FLD, new List<String>
                                          {}
                    },
                    {
                        UnitID.RID, new List<String>
                                          {}
                    },
                    {
                        UnitID.SYSCON, new List<String>
                                                          {
                                                          }
                    },
                    {
                        UnitID.AD, new List<String>
                                               {
                                                   "AnalogZero", "AnalogZeroFree"
                                               }
                    },
                    {
                        UnitID.SUBCON, new List<String>
                                          {
                                          }
                    }
                };

        /// <summary>
        /// Runs the forbidden-name check, then the four initial and timed checks on the remaining
        /// steps, and appends every returned ValidateResult to one OverallValidateResult. A module
        /// whose unit is in none of the tables gets back an empty result.
        /// </summary>
        public OverallValidateResult Validate(IDeviceSettings deviceSettings, List<ICMProperty> cmProperties, IProgramSteps programSteps)
        {
            var result = new OverallValidateResult();
            // The same conversion is repeated in each helper so that each helper can be used
            // alone. Every table lookup below depends on this value.
            var unitID = deviceSettings.UnitID.ToEnum(default(UnitID));
            // Forbidden steps are reported here; the filter in the next block then keeps them out
            // of the later checks, so a forbidden step is not also reported as a bad timed step.
            if (_invalidCommandsAndProperties.ContainsKey(unitID))
            {
                ValidateInvalidCommandAndProperties(deviceSettings, cmProperties, programSteps).ForEach(one => result.AddErrorMessage(one));
            }
            // Both tables must know the unit before the step-shape checks run. The helpers also
            // return early for units missing from _timeProgramDDKKeys.
            if (_invalidCommandsAndProperties.ContainsKey(unitID) && _timeProgramDDKKeys.ContainsKey(unitID))
            {
                // FLD has no entry in the DDK-name table, so an empty list is used for it and only
                // the other list filters its steps.
                List<string> invalidDDKList = _invalidDDKCommandsAndProperties.ContainsKey(unitID)?_invalidDDKCommandsAndProperties[unitID]:new List<string>();
                List<string> invalidList = _invalidCommandsAndProperties.ContainsKey(unitID)?_invalidCommandsAndProperties[unitID]:new List<string>();

                // Steps are dropped when their symbol name appears in either forbidden list. Both
                // filtered lists are built once and shared by the initial and timed validators.
                var commandSteps = programSteps.OfType<ICommandStep>().Where(one => 
                    !invalidDDKList.Contains(one.Command.Name) && !invalidList.Contains(one.Command.Name)).ToList();
                var propertySteps = programSteps.OfType<IPropertyAssignmentStep>().Where(one => 
                    !invalidDDKList.Contains(one.Property.Name) && !invalidList.Contains(one.Property.Name)).ToList();
                // The initial checks come first, so their errors come before the timed-step errors
                // in the result. Each validator gets the same filtered lists and works on its own.
                ValidateInitialCommands(deviceSettings, cmProperties, commandSteps).ForEach(one => result.AddErrorMessage(one));
                ValidateInitialProperties(deviceSettings, cmProperties, propertySteps).ForEach(one => result.AddErrorMessage(one));
                // Only steps with retention above RETENTION_TIME_DELTA reach these checks, so they
                // never overlap with the initial checks above.
                ValidateTimeCommands(deviceSettings, cmProperties, commandSteps).ForEach(one => result.AddErrorMessage(one));
                ValidateTimeProperties(deviceSettings, cmProperties, propertySteps).ForEach(one => result.AddErrorMessage(one));
            }

            return result;
        }

        /// <summary>
        /// Makes two passes. The first matches command or property names against the DDK-name list,
        /// but only for steps whose owner name equals the device name. The second matches the DDK
        /// key of the step's CM property against _invalidCommandsAndProperties, without any owner
        /// check. A step that hits both lists is reported twice.
        /// </summary>
        private List<ValidateResult> ValidateInvalidCommandAndProperties(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
        {
            var unitID = deviceSettings.UnitID.ToEnum(default(UnitID));
            // A unit missing from _timeProgramDDKKeys gets no forbidden-step checks, even if it
            // appears in the forbidden tables.
            if (!_timeProgramDDKKeys.ContainsKey(unitID))
            {
                return new List<ValidateResult>();
            }
            var result = new List<ValidateResult>();
            // FLD is skipped here because the DDK-name table has no FLD entry, so only the second
            // pass applies to it.
            if (_invalidDDKCommandsAndProperties.ContainsKey(unitID))
            {
                // The owner comparison limits this pass to steps addressed to this device, since
                // the name alone could match symbols on other devices.
                foreach (var oneInvalidDDKStep in programSteps.OfType<ICommandStep>().Where(
                    one => one.Command.Owner.Name == deviceSettings.DeviceName && _invalidDDKCommandsAndProperties[unitID].Contains(one.Command.Name)))
                {
                    // A matching CM property is optional in this pass. Without one, the error is
                    // labelled with the raw command name rather than a DDK key.
                    var cmProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidDDKStep.Command);
                    var validateResult = new ValidateResult(cmProperty == null ? oneInvalidDDKStep.Command.Name : cmProperty.DDKKey, Resources.Error_InvalidPropertyOrCommandIsSet, true);
                    result.Add(validateResult);
                }
                // Same rule as the command pass above, applied to property assignments and
                // compared by property name.
                foreach (var oneInvalidDDKStep in programSteps.OfType<IPropertyAssignmentStep>().Where(
                    one => one.Property.Owner.Name == deviceSettings.DeviceName && _invalidDDKCommandsAndProperties[unitID].Contains(one.Property.Name)))
                {
                    var cmProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidDDKStep.Property);
                    var validateResult = new ValidateResult(cmProperty == null ? oneInvalidDDKStep.Property.Name : cmProperty.DDKKey, Resources.Error_InvalidPropertyOrCommandIsSet, true);
                    result.Add(validateResult);
                }
            }
            // Only steps that have a CM property are kept, so the First calls in the next filter
            // always find a match and never throw.
            var commandSteps = programSteps.OfType<ICommandStep>().Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command)).ToList();
            // The ContainsKey test is repeated for each step, although the table lookup does not
            // change between steps. A step is reported when its property's DDK key is in the
            // unit's list. For example, a PUMP step whose property DDK key is "LCStop" is
            // reported.
            foreach (var oneInvalidStep in commandSteps.Where(
                    one => _invalidCommandsAndProperties.ContainsKey(unitID) && _invalidCommandsAndProperties[unitID].Contains(cmProeprties.First(oneProperty => oneProperty.Symbol == one.Command).DDKKey)))
            {
                var cmProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidStep.Command);
                var validateResult = new ValidateResult(cmProperty == null ?oneInvalidStep.Command.Name : cmProperty.DDKKey, Resources.Error_InvalidPropertyOrCommandIsSet, true);
                result.Add(validateResult);
            }
            // Property version of the command pass above. The Exists filter runs before First, so
            // First always finds the property, and cmProperty below is never null here.
            foreach (var oneInvalidStep in programSteps.OfType<IPropertyAssignmentStep>().Where(one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)).ToList().Where(
                    one => _invalidCommandsAndProperties.ContainsKey(unitID) && _invalidCommandsAndProperties[unitID].Contains(cmProeprties.First(oneProperty => oneProperty.Symbol == one.Property).DDKKey)))
            {
                var cmProperty = cmProeprties.FirstOrDefault(one => one.Symbol == oneInvalidStep.Property);
                var validateResult = new ValidateResult(cmProperty == null ? oneInvalidStep.Property.Name : cmProperty.DDKKey, Resources.Error_InvalidPropertyOrCommandIsSet, true);
                result.Add(validateResult);
            }

            return result;
        }

        /// <summary>
        /// Reports every time-zero command step that has a CM property, except Inject and AcqOn,
        /// which are allowed as initial commands. This method does not check the unit, so it runs
        /// for any unit that Validate lets through.
        /// </summary>
        private List<ValidateResult> ValidateInitialCommands(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties, List<ICommandStep> commandSteps)
        {
            var result = new List<ValidateResult>();

            // The three filters run in order. The first keeps steps within RETENTION_TIME_DELTA of
            // zero, the second keeps steps with a CM property, and the third removes the two
            // allowed names. A step at 0.0000005 minutes counts as initial.
            foreach (
                var oneInvalidStep in
                    commandSteps.Where(one => Math.Abs(one.Retention.Minutes) < RETENTION_TIME_DELTA).Where(
                        one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command)).Where(
                            one => one.Command.Name != "Inject" && one.Command.Name != "AcqOn"))
            {
                var categoryName =
                    cmProeprties.FirstOrDefault(oneProperty => oneProperty.Symbol == oneInvalidStep.Command);
                // categoryName always has a value here because of the Exists filter, so the true
                // branch, with its signal-aware name from GetDDKName, is the one that runs.
                var validateResult = categoryName == null
                                         ? new ValidateResult(oneInvalidStep.Command.Name,
                                                              Resources.Error_TimeProgramInInitial, false)
                                         : new ValidateResult(GetDDKName(categoryName.DDKKey, deviceSettings),
                                                              Resources.Error_TimeProgramInInitial, true);
                result.Add(validateResult);
            }

            return result;
        }

        /// <summary>
        /// A time-zero property step is reported when its property's category is not Method, or
        /// when its DDK key is only allowed in timed steps. Method-category properties with
        /// ordinary keys pass as initial settings.
        /// </summary>
        private List<ValidateResult> ValidateInitialProperties(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties,
                                                              List<IPropertyAssignmentStep> propertySteps)
        {
            var unitID = deviceSettings.UnitID.ToEnum(default(UnitID));
            if (!_timeProgramDDKKeys.ContainsKey(unitID))
            {
                return new List<ValidateResult>();
            }
            var result = new List<ValidateResult>();

            // Because && binds tighter than ||, the condition reads as "not Method" or ("time-only
            // table has the unit" and "key is listed"). For example, an OVEN step at 0.0 with key
            // LinearTemperature is reported even if its category is Method, while
            // Temperature.Nominal with category Method passes.
            foreach (
                var oneInvalidStep in
                    propertySteps.Where(one => Math.Abs(one.Retention.Minutes) < RETENTION_TIME_DELTA).Where(
                        one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)).Where(
                            one =>
                            cmProeprties.First(oneProperty => oneProperty.Symbol == one.Property).PropertyType.Category != PropertyCategory.Method ||
                               _timeProgramOnlyPropertyDDkKeys.ContainsKey(unitID) && _timeProgramOnlyPropertyDDkKeys[unitID].Contains(
                                cmProeprties.First(oneProperty => oneProperty.Symbol == one.Property).DDKKey)))
            {
                var categoryName =
                    cmProeprties.FirstOrDefault(oneProperty => oneProperty.Symbol == oneInvalidStep.Property);
                // As in the command check, the Exists filter above means the DDK-key branch is the
                // one taken.
                var validateResult = categoryName == null
                                         ? new ValidateResult(oneInvalidStep.Property.Name,
                                                              Resources.Error_TimeProgramInInitial, false)
                                         : new ValidateResult(GetDDKName(categoryName.DDKKey, deviceSettings),
                                                              Resources.Error_TimeProgramInInitial, true);
                result.Add(validateResult);
            }

            return result;
        }

        /// <summary>
        /// Checks command steps after time zero, except AcqOff. A step is reported when its DDK key
        /// is not in the unit's timed-key list. For SYSCON and AD that list is empty, so every
        /// timed command with a CM property is reported.
        /// </summary>
        private List<ValidateResult> ValidateTimeCommands(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties,
                                                              List<ICommandStep> commandSteps)
        {
            var unitID = deviceSettings.UnitID.ToEnum(default(UnitID));
            if (!_timeProgramDDKKeys.ContainsKey(unitID))
            {
                return new List<ValidateResult>();
            }
            var result = new List<ValidateResult>();

            // Steps must be strictly later than RETENTION_TIME_DELTA. A retention equal to the
            // delta, or a negative one, is skipped here and also by the initial checks.
            foreach (
                var one in
                    commandSteps.Where(one => RETENTION_TIME_DELTA < one.Retention.Minutes).Where(
                        one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Command)).Where(
                            one => one.Command.Name != "AcqOff"))
            {
                //intermittent time program
                var cmProperty = cmProeprties.FirstOrDefault(oneProperty => oneProperty.Symbol == one.Command);
                // Contains is case-sensitive, so the DDK key must match the table entry exactly.
                // For example, PUMP "Flow.Nominal" at 2.5 minutes passes, while a PUMP key not in
                // the list at 2.5 minutes is reported.
                if (cmProperty != null && !_timeProgramDDKKeys[unitID].Contains(cmProperty.DDKKey))
                {
                    // The retention fills {0} of the resource text. The literal "{0}" goes in as
                    // the second argument, so wherever the resource has {1}, a fresh {0}
                    // placeholder remains for later formatting.
                    var validateResult = new ValidateResult(GetDDKName(cmProperty.DDKKey, deviceSettings),
                        string.Format(Resources.Error_InvalidTimeStep, one.Retention.Minutes, "{0}"), true);
                    result.Add(validateResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Works like ValidateTimeCommands but for property assignments, and has no name exemption.
        /// Any timed property whose DDK key is missing from the unit's list is reported, with its
        /// retention in the message.
        /// </summary>
        private List<ValidateResult> ValidateTimeProperties(IDeviceSettings deviceSettings, List<ICMProperty> cmProeprties,
                                                              List<IPropertyAssignmentStep> propertySteps)
        {
            var unitID = deviceSettings.UnitID.ToEnum(default(UnitID));
            if (!_timeProgramDDKKeys.ContainsKey(unitID))
            {
                return new List<ValidateResult>();
            }
            var result = new List<ValidateResult>();

            // Only steps strictly after RETENTION_TIME_DELTA that have a CM property are checked,
            // so cmProperty below is always found.
            foreach (
                var one in
                    propertySteps.Where(one => RETENTION_TIME_DELTA < one.Retention.Minutes).Where(
                        one => cmProeprties.Exists(oneProperty => oneProperty.Symbol == one.Property)))
            {
                //intermittent time program
                var cmProperty = cmProeprties.FirstOrDefault(oneProperty => oneProperty.Symbol == one.Property);
                if (cmProperty != null && !_timeProgramDDKKeys[unitID].Contains(cmProperty.DDKKey))
                {
                    var validateResult = new ValidateResult(GetDDKName(cmProperty.DDKKey, deviceSettings),
                        string.Format(Resources.Error_InvalidTimeStep, one.Retention.Minutes, "{0}"), true);
                    result.Add(validateResult);
                }
            }

            return result;
        }

        private string GetDDKName(string ddkKey, IDeviceSettings deviceSettings)
        {
            // Keys without the signal prefix, such as "Flow.Nominal", are returned as they are.
            if (!ddkKey.StartsWith("@Signal"))
            {
                return ddkKey;
            }

            // A signal key with no dot, such as "@Signal#Signal1", splits into one part and is
            // returned unchanged.
            var splited = ddkKey.Split('.');
            if (splited.Count() < 2)
            {
                return ddkKey;
            }
            // Removes the "@Signal#" prefix from the first part. For "@Signal#Signal2.Wavelength"
            // the first part is "@Signal#Signal2", so signalID is "Signal2".
            var signalID = splited.First().Substring("@Signal#".Length);
            // The first setting whose SignalID matches is used. If none matches, the raw key is
            // kept in the error.
            var signalSetting = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            if (signalSetting == null)
            {
                return ddkKey;
            }
            // Keeps everything from the first dot onward. With a signal named "Ch2",
            // "@Signal#Signal2.Wavelength" becomes "Ch2.Wavelength".
            return signalSetting.Name + ddkKey.Substring(splited.First().Length);
        }
    }

}
