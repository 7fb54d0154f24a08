/*
 * Checks one unit's method entries and collects the error messages into a single result. Validate
 * converts the device's unit ID to a UnitID and returns an empty result for a unit with no entry
 * in the forbidden-items table. Otherwise it reports every entry whose name is forbidden for that
 * unit, drops those entries, and passes the rest to two timing checks. Entries at time zero that
 * are commands, or that are time-program-only properties, are reported as not allowed in the
 * initial step. Entries after time zero whose key is missing from the unit's time-program list are
 * reported with their time, and signal keys are shown under the signal's configured name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// IMethodPreValidatorの実装クラス
    /// </summary>
    public class MethodPreValidator : IMethodPreValidator
    {
        /// <summary>
        /// Tolerance in minutes for treating a step time as zero: |t| &lt; 0.000001 counts as the
        /// initial step, and only t &gt; 0.000001 counts as a later step. A time of exactly
        /// 0.000001, or any time below -0.000001, matches neither timing check.
        /// </summary>
        private static readonly double RETENTION_TIME_DELTA = 0.000001;

        /// <summary>
        /// タイムプログラム用DDKKEYを保持した Dictionary key: UnitName(ex. Pump, ColumnOven, Injector)
        /// </summary>
        private readonly Dictionary<UnitID, List<string>> _timeProgramDDKKeys = new Dictionary<UnitID, List<string>>
        {
            {
                UnitID.PUMP,
                new List<string>()
                {
                    "Event",
                    "Start",
                    "PumpPurge",
                    "Power",
                    "TimeProgram_Stop",
                    "SolventA",
                    "SolventB",
                    "SolventC",
                    "Flow.Nominal",
                    "%B.Value",
                    "%C.Value",
                    "%D.Value",
                    "%B.Curve",
                    "%C.Curve",
                    "%D.Curve",
                    "FlowProgram_Stop"
                }
            },
            {
                UnitID.OVEN,
                new List<string>
                {
                    "Temperature.Nominal",
                    "OvenOff",
                    "LinearTemperature",
                    "LeftValve",
                    "RightValve"
                }
            },
            {
                UnitID.SAMPLER,
                new List<string>
                {
                    "Purge",
                    "Wash",
                    "PerformInject",
                    "Inject"
                }
            },
            {
                UnitID.UVD,
                new List<string>
                {
                    "Response",
                    "Polarity",
                    "CellTemperature.Nominal",
                    "LampMode",
                    "RecorderSettings.RecorderRange",
                    "Autozero",
                    "Waste",
                    "SPDPlot",
                    "Mark",
                    "@Signal#Signal1.Wavelength",
                    "@Signal#Signal2.Wavelength"
                }
            },
            {
                UnitID.FLD,
                new List<string>
                {
                    "Lamp",
                    "Response",
                    "RecorderSettings.Gain",
                    "RecorderSettings.Sensitivity",
                    "TempCtrl",
                    "Analog1.OutputRange",
                    "Analog2.OutputRange",
                    "RFPlot",
                    "Mark",
                    "Autozero",
                    "@Signal#Signal1.ExWavelength",
                    "@Signal#Signal1.EmWavelength",
                    "@Signal#Signal2.ExWavelength",
                    "@Signal#Signal2.EmWavelength",
                    "@Signal#Signal3.ExWavelength",
                    "@Signal#Signal3.EmWavelength",
                    "@Signal#Signal4.ExWavelength",
                    "@Signal#Signal4.EmWavelength"
                }
            },
            {
                UnitID.RID,
                new List<string>
                {
                    "Response",
                    "Polarity",
                    "CellTemperature.Nominal",
                    "Autozero",
                    "Balance",
                    "RecorderSettings.OutputRange",
                    "RecycleThresholdLevel",
                    "Mark",
                    "RIDPurgeStart",
                    "RIDPurgeEnd"
                }
            },
            {
                UnitID.SUBCON,
                new List<string>
                {
                    "ValveA.Position",
                    "ValveB.Position",
                    "ValveC.Position",
                    "ValveD.Position",
                    "SolenoidValve.Position",
                    "DegassingUnit.Mode"
                }
            }
        };

        /// <summary>
        /// タイムプログラム対象のユニットにのみ発行可能なプロパティを保持した Dictionary key: UnitName(ex. Pump, ColumnOven, Injector)
        /// </summary>
        private readonly Dictionary<UnitID, List<string>> _timeProgramOnlyPropertyDDkKeys = new Dictionary<UnitID, List<string>>()
        {
            {
                UnitID.PUMP,
                new List<string>
                {
                    "Start",
                    "PumpPurge"
                }
            },
            {
                UnitID.OVEN,
                new List<string>
                {
                    "OvenOff",
                    "LinearTemperature"
                }
            },
            {
                UnitID.SAMPLER,
                new List<string>
                {
                    "Purge",
                    "Wash",
                    "PerformInject"
                }
            },
            {
                UnitID.UVD,
                new List<string>
                {
                    "Waste",
                    "SPDPlot",
                    "Mark"
                }
            },
            {
                UnitID.FLD,
                new List<string>
                {
                    "RFPlot",
                    "Mark"
                }
            },
            {
                UnitID.RID,
                new List<string>
                {
                    "AutoZero",
                    "Mark",
                    "RIDPurgeStart",
                    "RIDPurgeEnd"
                }
            },
            {
                UnitID.SUBCON,
                new List<string>()
            }
        };

        /// <summary>
        /// ユニットに対して、実行できないコマンドとプロパティを保持した Dictionary key: UnitName(ex. Pump, ColumnOven, Injector)
        /// </summary>
        private readonly Dictionary<UnitID, List<string>> _invalidCommandsAndProperties = new Dictionary<UnitID, List<string>>()
        {
            {
                UnitID.PUMP,
                new List<string>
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
                    "AlarmLevel",
                    "CapacityA",
                    "CapacityB",
                    "CapacityC",
                    "CapacityD",
                    "LevelCheck",
                    "SolventNameA",
                    "SolventNameB",
                    "SolventNameC",
                    "SolventNameD",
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
                UnitID.OVEN,
                new List<string>()
            },
            {
                UnitID.SAMPLER,
                new List<string>
                {
                    "AlarmLevel",
                    "Capacity",
                    "LevelCheck",
                    "SolventName",
                    "RinseSolutionSettings_R0_Reset",
                    "RinseSolutionSettings_R1_Reset",
                    "RinseSolutionSettings_R2_Reset",
                    "Position",
                    "Volume"
                }
            },
            {
                UnitID.UVD,
                new List<string>()
            },
            {
                UnitID.FLD,
                new List<string>()
            },
            {
                UnitID.RID,
                new List<string>()
            },
            {
                UnitID.SUBCON,
                new List<string>()
            }
        };

        /// <summary>
        /// メソッドを検証する
        /// </summary>
        /// <param name="deviecSettings">デバイス情報</param>
        /// <param name="targetCollection">CPmethodの値</param>
        /// <returns>エラーメッセージ</returns>
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            // 検証結果用のリストを作成する。
            var result = new OverallValidateResult();
            // The same conversion is repeated inside ValidateInitialSteps and ValidateTimeSteps,
            // so all three checks work on the same unit.
            var unitID = deviecSettings.UnitID.ToEnum(UnitID.Unknown);

            // A unit type outside the tables, including Unknown from a failed conversion, gets an
            // empty result with no checks at all, not an error.
            if (!_invalidCommandsAndProperties.ContainsKey(unitID))
            {
                return result;
            }

            // コマンド・プロパティをクロマトグラフ毎に実行できるものが設定されているかどうかチェック
            ValidateInvalidCommandAndProperties(deviecSettings, targetCollection, unitID).ForEach(
                one =>
                {
                    // エラーのリストに追加する
                    result.AddErrorMessage(one);
                });

            // コマンド・プロパティをクロマトグラフ毎に実行できるものが設定されているユニットの場合は以降の検証は行わない
            var setSettingDDKValues = targetCollection.Where(one => !_invalidCommandsAndProperties[unitID].Contains(one.GetDDKName())).ToList();

            // Only entries that passed the forbidden-name filter reach this check and the next
            // one, so a forbidden entry yields a single message rather than several.
            this.ValidateInitialSteps(deviecSettings, setSettingDDKValues).ForEach(
                one =>
                {
                    // エラーのリストに追加する。
                    result.AddErrorMessage(one);
                });

            // 0分より後に設定された項目がタイムプログラムで設定可能か確認
            this.ValidateTimeSteps(deviecSettings, setSettingDDKValues).ForEach(
                one =>
                {
                    // エラーのリストに追加する
                    result.AddErrorMessage(one);
                });

            // Messages are added in order: forbidden items first, then initial-step errors, then
            // time-step errors.
            return result;
        }

        /// <summary>
        /// Reports each entry in the full, unfiltered collection whose GetDDKName value is in the
        /// unit's forbidden list, for example a PUMP entry named "LCStop" or a SAMPLER entry named
        /// "Volume". Units whose list is empty, such as OVEN, never produce a message here.
        /// Validate has already checked that unitID is a key of this table, so the indexer below
        /// cannot miss.
        /// </summary>
        private List<ValidateResult> ValidateInvalidCommandAndProperties(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection, UnitID unitID)
        {
            var result = new List<ValidateResult>();
            foreach (var one in targetCollection.Where(one => this._invalidCommandsAndProperties[unitID].Contains(one.GetDDKName())))
            {
                // The name shown in the message is built from the entry's ID through GetDDKName
                // below, not from the name used for matching. The final true argument is passed to
                // every ValidateResult this class builds.
                var item = new ValidateResult(this.GetDDKName(one.GetID(), deviecSettings), ValidateMessage.InvalidPropertyOrCommandIsSet, true);

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Finds entries at time zero that belong only in a time program. Any command whose time is
        /// within the tolerance of zero, such as 0.0000004 min, is reported unless its name is
        /// Inject or AcqOn.
        /// </summary>
        private List<ValidateResult> ValidateInitialSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var result = new List<ValidateResult>();
            // Converts an entry's ID to the key form used in the tables; only the property loop
            // below uses it.
            var converter = new DDKKeyToStrictID();
            foreach (var one in targetCollection
                .Where(one => one.IsCommand())
                .Where(one => Math.Abs(one.GetTimeInMin()) < RETENTION_TIME_DELTA)
                .Where(one => one.GetDDKName() != "Inject" && one.GetDDKName() != "AcqOn"))
            {
                var item = new ValidateResult(this.GetDDKName(one.GetID(), deviceSettings), ValidateMessage.TimeProgramInInitial, true);
                result.Add(item);
            }

            // Properties at time zero are reported only when their converted key is in the unit's
            // time-program-only list. For example, a PUMP property keyed "Start" at 0 min is
            // reported, while one keyed "Flow.Nominal" passes because that key appears only in the
            // general time-program table.
            var initialProperties = targetCollection
                .Where(one => !one.IsCommand())
                .Where(one => Math.Abs(one.GetTimeInMin()) < RETENTION_TIME_DELTA);
            // Recomputed from the settings, which gives the same value Validate used.
            var unitID = deviceSettings.UnitID.ToEnum(UnitID.Unknown);
            // ContainsKey keeps an unlisted unit from throwing on the indexer, and such a unit
            // reports no properties here. List.Contains compares exact, case-sensitive strings.
            foreach (var propertyItem in initialProperties
                .Where(one => this._timeProgramOnlyPropertyDDkKeys.ContainsKey(unitID) && this._timeProgramOnlyPropertyDDkKeys[unitID].Contains(converter.ToDDKKey(one.GetID()))))
            {
                var item = new ValidateResult(this.GetDDKName(propertyItem.GetID(), deviceSettings), ValidateMessage.TimeProgramInInitial, true);
                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Checks every entry after time zero, commands and properties alike, against the unit's
        /// full time-program key list. Only AcqOff is exempt by name, and entries at or near zero
        /// are left to ValidateInitialSteps.
        /// </summary>
        private List<ValidateResult> ValidateTimeSteps(IDeviceSettings deviceSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            var unitID = deviceSettings.UnitID.ToEnum(UnitID.Unknown);
            // Units missing from the time-program table give no timing errors.
            if (!this._timeProgramDDKKeys.ContainsKey(unitID))
            {
                return new List<ValidateResult>();
            }

            var converter = new DDKKeyToStrictID();
            var result = new List<ValidateResult>();
            // Example: a PUMP entry at 2.5 min whose key converts to "Flow.Nominal" passes, while
            // one whose key converts to "Temperature.Nominal" is reported, because that key is
            // listed only for OVEN.
            foreach (var item in targetCollection
                .Where(one => RETENTION_TIME_DELTA < one.GetTimeInMin())
                .Where(one => one.GetDDKName() != "AcqOff"))
            {
                if (!this._timeProgramDDKKeys[unitID].Contains(converter.ToDDKKey(item.GetID())))
                {
                    // The step time fills the message's {0}. Passing the literal "{0}" as the
                    // second argument puts a {0} placeholder wherever the message has {1}, so that
                    // slot survives this format call.
                    var result1 = new ValidateResult(this.GetDDKName(item.GetID(), deviceSettings), string.Format(ValidateMessage.InvalidTimeStep, item.GetTimeInMin(), "{0}"), true);
                    result.Add(result1);
                }
            }

            return result;
        }

        private string GetDDKName(string ddkKey, IDeviceSettings deviceSettings)
        {
            if (!ddkKey.StartsWith("@Signal"))
            {
                return ddkKey;
            }

            var items = ddkKey.Split('.');
            if (items.Count() < 2)
            {
                ////DDKキーが 「.」(ドット)でセパレートされていない場合は、IDをそのまま返却
                return ddkKey;
            }

            var prefix = "@Signal#";
            var signalID = items.First().Substring(prefix.Length);
            // The first signal setting with a matching ID is used. With no match the raw key is
            // returned, so the message still names the entry.
            var signalSetting = deviceSettings.SignalSettingsList.FirstOrDefault(one => one.SignalID == signalID);
            if (signalSetting == null)
            {
                return ddkKey;
            }

            // Everything from the first dot onward is kept, so a key such as "@Signal#Signal1.A.B"
            // becomes the signal name followed by ".A.B".
            return signalSetting.Name + ddkKey.Substring(items.First().Length);
        }
    }
}
