/*
 * Checks a device's method entries before they are applied, and produces an error message for each
 * entry that the device's unit may not use. Validate looks up the unit's row in three static
 * tables keyed by unit ID: commands and properties that are never allowed, properties that may
 * appear only in a timed step, and keys that are allowed in timed steps. It first reports the
 * forbidden entries, then drops them and runs the time-zero check and the later-step check on what
 * remains, so a forbidden entry is reported only once. All three passes add their errors to one
 * OverallValidateResult in that order. Each error label comes from GetDDKName, which replaces a
 * signal prefix with the signal's configured name.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.LCiCustomValidators
{
    /// <summary>
    /// Class that is in charge of the grammar check before Initialize of LCDDK.
    /// </summary>
    public class MethodPreValidator : IMethodPreValidator
    {
        /// <summary>
        /// System-Controller module name
        /// </summary>
        public const string SystemController = "SYSCON";

        /// <summary>
        /// Pump module name
        /// </summary>
        public const string Pump = "PUMP";

        /// <summary>
        /// Autosampler module name
        /// </summary>
        public const string Autosampler = "SAMPLER";

        /// <summary>
        /// ColumnOven module name
        /// </summary>
        public const string ColumnOven = "OVEN";

        /// <summary>
        /// DAD module name
        /// </summary>
        public const string Detector = "DET";

        /// <summary>
        /// PDA module name
        /// </summary>
        public const string PDA = "PDA";

        /// <summary>
        /// UVD module name
        /// </summary>
        public const string UVD = "UVD";

        /// <summary>
        /// FLD module name
        /// </summary>
        public const string FLD = "FLD";

        /// <summary>
        /// RID module name
        /// </summary>
        public const string RID = "RID";

        /// <summary>
        /// elution time delta
        /// </summary>
        private const double RETENTION_TIME_DELTA = 0.000001;

        /// <summary>
        /// Key: Unit ID, Value: List of key which can be used in time program.
        /// </summary>
        private readonly Dictionary<string, List<string>> _timeProgramDDKKeys = new Dictionary<string, List<string>>()
        {
            {
                SystemController, new List<string>()
                {
                    "Event",
                    "Start",
                    "PumpPurge"
                }
            },
            {
                Pump, new List<string>()
                {
                    "SolenoidValve", "Solvent", "Degasser", "Flow.Nominal", "%B.Value", "%C.Value", "%D.Value",
                    "%B.Curve", "%C.Curve", "%D.Curve", "FlowProgram_Stop"
                }
            },
            {
                ColumnOven, new List<string>()
                {
                    "Temperature.Nominal",
                    "OvenOff",
                    "ValvePosition"
                }
            },
            {
                Autosampler, new List<string>()
                {
                    "Wash", "PerformInject", "Purge", "Inject"
                }
            },
            {
                FLD, new List<string>()
                {
                    "@Signal#Signal1.ExWavelength", "@Signal#Signal1.EmWavelength", 
                    "@Signal#Signal2.ExWavelength", "@Signal#Signal2.EmWavelength", 
                    "@Signal#Signal3.ExWavelength", "@Signal#Signal3.EmWavelength", 
                    "@Signal#Signal4.ExWavelength", "@Signal#Signal4.EmWavelength", 
                    "Lamp", "Response", "TempCtrl", "Output.Gain", "Output.Sensitivity", "Analog1.OutputRange",
                    "Analog2.OutputRange", "RFPlot", "Autozero", "Mark"
                }
            },
            {
                UVD, new List<string>()
                {
                    "@Signal#Signal1.Wavelength","@Signal#Signal2.Wavelength", "Lamp", "Response", "Polarity", "Waste", "Autozero"
                }
            },
            {
                RID, new List<string>()
                {
                    "Response", "Polarity", "RecycleThresholdLevel", "Temperature.Nominal", "RecorderOutputRange", "Balance",
                    "RIDPurgeStart","RIDPurgeEnd", "Autozero", "Mark"
                }
            },
            {
                PDA, new List<string>()
                {
                    // nothing
                }
            }
        };

        /// <summary>
        /// Key:Unit ID,Value:List of only property DDK KEY which can be used in time program.
        /// </summary>
        private readonly Dictionary<string, List<string>> _timeProgramOnlyPropertyDDkKeys = new Dictionary<string, List<string>>()
        {
            {
                SystemController, new List<string>()
                {
                    "PumpPurge"
                }
            },
            {
                Pump, new List<string>()
                {
                    "SolenoidValve"
                }
            },
            {
                ColumnOven, new List<string>()
                {
                }
            },
            {
                Autosampler, new List<string>()
                {
                    // nothing
                }
            },
            {
                FLD, new List<string>()
                {
                    // nothing
                }
            },
            {
                UVD, new List<string>()
                {
                    "Waste"
                }
            },
            {
                RID, new List<string>()
                {
                    // nothing
                }
            },
            {
                PDA, new List<string>()
                {
                    // nothing
                }
            }
        };

        /// <summary>
        /// Key:Unit ID, Value:List of command key and property key which cannot be set as setting.
        /// </summary>
        private readonly Dictionary<string, List<string>> _invalidCommandsAndProperties = new Dictionary<string, List<string>>()
        {
            {
                SystemController, new List<string>()
                {
                    "ClearError",
                    "LCStop",
                    "SystemCheck_Run",
                    "SystemCheck_Abort",
                    "SystemCheck_Result_Next",
                    "SystemCheck_Result_Previous",
                    "AbortRun",
                    "Activated",
                    "Activation",
                    "Autopurge_Run",
                    "Autopurge_CancelAll",
                    "Connected",
                    "Connect",
                    "Disconnect",
                    "Reset",
                    "Consumable",
                    "Detail",
                    "DetectorWavelength",
                    "LCCheck",
                    "Log",
                    "Operator",
                    "AnalogZero",
                    "AnalogZeroFree"
                }
            },
            {
                Pump, new List<string>()
                {
                }
            },
            {
                ColumnOven, new List<string>()
                {
                }
            },
            {
                Autosampler, new List<string>()
                {
                    "Position",
                    "Volume"
                }
            },
            {
                UVD, new List<string>()
                {
                }
            },
            {
                FLD, new List<string>()
                {
                }
            },
            {
                RID, new List<string>()
                {
                }
            },
            {
                PDA, new List<string>()
                {
                }
            }
        };

        /// <summary>
        /// Validate method(include time program)
        /// </summary>
        /// <param name="deviecSettings">Setting of module</param>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <returns>validate result</returns>
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            // Errors from all three passes collect here, and the result holds no messages when
            // every entry passes.
            OverallValidateResult result = new OverallValidateResult();

            // A unit with no row gets an empty list, so nothing is rejected as forbidden for it.
            // DET is one such unit: it is declared as a module name but is not a key of the table.
            List<string> invalidCommands = _invalidCommandsAndProperties.ContainsKey(deviecSettings.UnitID) ? _invalidCommandsAndProperties[deviecSettings.UnitID] : new List<string>();

            // Forbidden entries are matched on the entry's own GetDDKName value, whatever their
            // time, so a forbidden key fails at time zero and in later steps alike.
            ValidateInvalidCommandAndProperties(deviecSettings, targetCollection, invalidCommands)
                .ForEach((one) => { result.AddErrorMessage(one); });

            // Removing the forbidden entries stops the next two passes from adding a second,
            // different error for the same entry. For SAMPLER, Position and Volume entries stop
            // here.
            List<DDKPropertyValueInternal> excludeCommands = targetCollection.Where(one => invalidCommands.Contains(one.GetDDKName()) == false).ToList();

            // Runs on the filtered list and covers only entries whose time lies within
            // RETENTION_TIME_DELTA of zero.
            ValidateInitialSteps(deviecSettings, excludeCommands)
                .ForEach((one) => { result.AddErrorMessage(one); });

            // Runs after the initial check and covers only entries later than
            // RETENTION_TIME_DELTA, so the two passes never test the same entry.
            ValidateTimeSteps(deviecSettings, excludeCommands)
                .ForEach((one) => { result.AddErrorMessage(one); });

            // The caller gets one combined result, and no pass stops the others from running.
            return result;
        }

        /// <summary>
        /// Validate existed invalid commands and properties.
        /// </summary>
        /// <param name="deviecSettings">Setting of module</param>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <param name="invalidCommands">List of invalid commands and properties.</param>
        /// <returns>validate result</returns>
        private List<ValidateResult> ValidateInvalidCommandAndProperties(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection, List<string> invalidCommands)
        {
            List<ValidateResult> result = new List<ValidateResult>();

            // Each matching entry gives its own error, so a forbidden key set twice is reported
            // twice.
            foreach (DDKPropertyValueInternal one in targetCollection.Where(one => invalidCommands.Contains(one.GetDDKName())))
            {
                // The label is built from the entry's ID through GetDDKName, so a signal-scoped ID
                // shows the signal's configured name instead of its signal ID.
                ValidateResult eachResult = new ValidateResult(GetDDKName(one.GetID(), deviecSettings), ValidateMessage.InvalidPropertyOrCommandIsSet, true);
                result.Add(eachResult);
            }
            
            return result;
        }

        /// <summary>
        /// Validate initial state.
        /// </summary>
        /// <param name="deviceSettings">Setting of module</param>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <returns>List of validate result</returns>
        private List<ValidateResult> ValidateInitialSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            // Commands and properties are checked in two separate loops with different rules, and
            // their errors are added to this one list.
            List<ValidateResult> result = new List<ValidateResult>();

            // make ddkKey converter.
            DDKKeyToStrictID converter = new DDKKeyToStrictID();

            // Time zero means an absolute time below 0.000001 min, so a step at 0.0000005 min
            // counts as initial. Every command there is an error except Inject and AcqOn, the only
            // commands accepted at the start.
            foreach (DDKPropertyValueInternal one in targetCollection
                    .Where(one => one.IsCommand())
                    .Where(one => Math.Abs(one.GetTimeInMin()) < RETENTION_TIME_DELTA)
                    .Where(one => (one.GetDDKName() == "Inject" || one.GetDDKName() == "AcqOn") == false))
            {
                // The same error message serves every command that is misplaced at time zero,
                // whatever its key.
                ValidateResult eachResult = new ValidateResult(GetDDKName(one.GetID(), deviceSettings), Message.Error_TimeProgramInInitial, true);
                result.Add(eachResult);
            }

            // Most properties are allowed at time zero; only those the unit lists as
            // timed-step-only fail, such as PumpPurge for SYSCON, SolenoidValve for PUMP or Waste
            // for UVD. The key is compared after ToDDKKey converts the entry's ID, whereas the
            // command loop compares GetDDKName directly.
            foreach (DDKPropertyValueInternal one in targetCollection
                .Where(one => one.IsCommand() == false)
                .Where(one => Math.Abs(one.GetTimeInMin()) < RETENTION_TIME_DELTA)
                .Where((one) => this._timeProgramOnlyPropertyDDkKeys.ContainsKey(deviceSettings.UnitID) && _timeProgramOnlyPropertyDDkKeys[deviceSettings.UnitID].Contains(converter.ToDDKKey(one.GetID()))))
            {
                // Uses the same message as the command case, so both kinds of misplaced time-zero
                // entry read alike.
                ValidateResult eachResult = new ValidateResult(GetDDKName(one.GetID(), deviceSettings), Message.Error_TimeProgramInInitial, true);
                result.Add(eachResult);
            }

            // Empty when no command other than Inject or AcqOn, and no timed-step-only property,
            // sits at time zero.
            return result;
        }

        /// <summary>
        /// Validate steps after initial step.
        /// </summary>
        /// <param name="deviceSettings">Setting of module</param>
        /// <param name="targetCollection">Internal collection including user operation value and validate target timing.</param>
        /// <returns>List of validate result</returns>
        private List<ValidateResult> ValidateTimeSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            // A unit with no whitelist row, such as DET, skips the timed-step checks entirely, so
            // any key is accepted after time zero for it.
            if (_timeProgramDDKKeys.ContainsKey(deviceSettings.UnitID) == false)
            {
                return new List<ValidateResult>();
            }

            // make ddkKey converter.
            DDKKeyToStrictID converter = new DDKKeyToStrictID();

            List<ValidateResult> result = new List<ValidateResult>();

            // Only commands strictly later than 0.000001 min are checked, and AcqOff is accepted
            // at any later time without being on the whitelist. For PDA, whose list is empty,
            // every later command other than AcqOff fails.
            foreach (DDKPropertyValueInternal one in targetCollection
                    .FindAll((one) => one.IsCommand())
                    .Where(one => RETENTION_TIME_DELTA < one.GetTimeInMin())
                    .Where(one => one.GetDDKName() != "AcqOff"))
            {
                // The entry's ID is converted with ToDDKKey before the lookup, so the whitelist
                // entries, for example "@Signal#Signal1.ExWavelength" for FLD, are matched against
                // the converted form.
                if (_timeProgramDDKKeys[deviceSettings.UnitID].Contains(converter.ToDDKKey(one.GetID())) == false)
                {
                    // The step's time in minutes fills the first format argument, and a literal
                    // "{0}" is passed as the second, so the slot that argument fills still holds a
                    // {0} placeholder after formatting.
                    ValidateResult eachResult = new ValidateResult(GetDDKName(one.GetID(), deviceSettings),
                        string.Format(Message.Error_InvalidTimeStep, one.GetTimeInMin(), "{0}"), true);
                    result.Add(eachResult);
                }
            }

            // Properties use the same whitelist as commands but have no AcqOff exception. A
            // property on a timed step must be listed for the unit, or it is reported with its
            // time.
            foreach (DDKPropertyValueInternal one in targetCollection
                .FindAll((one) => (one.IsCommand() == false))
                .Where(one => RETENTION_TIME_DELTA < one.GetTimeInMin()))
            {
                // The lookup is the same as for commands, so a key listed for the unit passes
                // whether it arrives as a command or as a property.
                if (_timeProgramDDKKeys[deviceSettings.UnitID].Contains(converter.ToDDKKey(one.GetID())) == false)
                {
                    ValidateResult eachResult = new ValidateResult(GetDDKName(one.GetID(), deviceSettings),
                        string.Format(Message.Error_InvalidTimeStep, one.GetTimeInMin(), "{0}"), true);
                    result.Add(eachResult);
                }
            }

            // Empty when every timed step uses a key listed for the unit.
            return result;
        }

        /// <summary>
        /// Create display DDK key
        /// </summary>
        /// <param name="ddkKey">Id of property</param>
        /// <param name="deviceSettings">Setting of Driver</param>
        /// <returns>Representation of DDK KEY</returns>
        private string GetDDKName(string ddkKey, IDeviceSettings deviceSettings)
        {
            // IDs that do not start with "@Signal" are shown unchanged.
            if (ddkKey.StartsWith("@Signal") == false)
            {
                return ddkKey;
            }

            // Example: "@Signal#Signal1.ExWavelength" splits into "@Signal#Signal1" and
            // "ExWavelength".
            string[] ids = ddkKey.Split('.');

            // An ID with no '.' has no suffix to keep, so it is returned unchanged.
            if (ids.Count() < 2)
            {
                return ddkKey;
            }

            // Strips the "@Signal#" prefix from the first segment, which leaves "Signal1" for the
            // example.
            string signalID = ids.First().Substring("@Signal#".Length);

            // The first configured signal with that SignalID supplies the display name, and any
            // later duplicates are ignored.
            ISignalSettings targetSignalSetting = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);

            // An unknown signal ID leaves the raw ID in the message instead of failing.
            if (targetSignalSetting == null)
            {
                return ddkKey;
            }

            // Keeps everything from the first '.' onward, so a suffix with several dots stays
            // whole. If Signal1 is named "Ch1", the example becomes "Ch1.ExWavelength".
            return targetSignalSetting.Name + ddkKey.Substring(ids.First().Length);
        }
    }
}
