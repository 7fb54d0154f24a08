/*
 * Handles a manual set of a rinse port's level-check switch by rewriting the rinse settings held
 * by the instrument. Outside a manual, idle set, it only updates the DDK property. Otherwise it
 * reads the settings string through IDeviceControlDirect.GetProperty and parses it into
 * RinseSolutionSetting entries. It changes the alarm level of the one port, serializes the whole
 * list with GetRackInfoXml and sets it back. _beforeAlarmLevel lives across calls, so switching
 * the check off and then on brings back the level seen before.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Switches the level check of one rinse port: off sets its alarm level to 0, on restores the
    /// last nonzero level (the rinse counterpart of DoDirectControlSolventLevelCheckAction).
    /// </summary>
    class DoDirectControlRinseLevelCheckAction : ISetPropertyAction
    {
        /// <summary>
        /// Zero-based index into the parsed rinse settings list, as the Count check and the indexer
        /// below use it.
        /// </summary>
        private int _portOrder;
        private IDeviceControl _deviceControl;
        private DriverLogger _logger;
        /// <summary>
        /// Last nonzero alarm level seen for this port. It is refreshed on every executed set,
        /// before the new level is chosen.
        /// </summary>
        private int _beforeAlarmLevel;

        public DoDirectControlRinseLevelCheckAction(int portOrder, IDeviceControl deviceControl, DriverLogger logger)
        {
            this._portOrder = portOrder;
            this._deviceControl = deviceControl;
            this._logger = logger;
            // Level restored when the check is switched on before any nonzero level was read.
            this._beforeAlarmLevel = 10;
        }

        public string CheckDoDirectControl
        {
            get { return string.Empty; }
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // A set from a method, a set while the device is not idle, or a manual-run set past
            // the initial step is only recorded on the DDK property. In those cases nothing is
            // written to the instrument.
            if (!args.RunContext.IsManual
                || this._deviceControl.DDKRunState != DDKRunState.Idle
                || (this._deviceControl.IsManualRun && args.RetentionTime.Initial != true))
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // A direct cast is used, so args of any other type throw InvalidCastException here. A
            // null new value leaves both the property and the instrument unchanged.
            SetIntPropertyEventArgs pPropertyArgs = (SetIntPropertyEventArgs)args;
            if (!pPropertyArgs.NewValue.HasValue) return;
            int pPropValue = pPropertyArgs.NewValue.Value;

            var pPump = this._deviceControl as IDeviceControlDirect;
            if (pPump == null) return;

            var pInstrumentConfig = pPump.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;
            if (pInstrumentConfig == null)
            {
                this._logger.Trace("Failed to Get Rinse Settigs. Can not set the MobilePhaseSettings");
                if (this._deviceControl.IsSimulationMode)
                {
                    this._logger.LogMessage(EAuditLevel.Warning, Message.Error_NotAvalilableOnDemo);
                }
                return;
            }

            List<RinseSolutionSetting> rinseConfigSet = RinseSolutionSettings.Parse(pInstrumentConfig.Value);
            // A port index at or beyond the list length ends the set without a message; for
            // example, with two rinse entries, port order 2 returns here.
            if (rinseConfigSet.Count <= this._portOrder) return;
            // Capacities are set to -1 so that only the alarm level is written back.
            rinseConfigSet.ForEach(x => x.Capacity = -1);
            var rinseConfig = rinseConfigSet[this._portOrder];
            // Example: level 30 is read and the switch is set to 0, so _beforeAlarmLevel becomes
            // 30 and 0 is written. The next set to 1 reads level 0, which does not overwrite the
            // stored level, so 30 is written back. Any nonzero new value counts as on.
            if (rinseConfig.AlarmLevel != 0)
            {
                this._beforeAlarmLevel = rinseConfig.AlarmLevel;
            }
            rinseConfig.AlarmLevel = pPropValue == 0 ? 0 : this._beforeAlarmLevel;

            // The whole list is written back, not only the changed port.
            pInstrumentConfig.Value = RinseSolutionSettings.GetRackInfoXml(rinseConfigSet);
            pPump.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), pInstrumentConfig);
        }
    }
}
