/*
 * Two set-property actions write a user-entered capacity straight into the instrument's solvent
 * settings, one for a rinse port and one for a solvent port of a pump. Both check for idle manual
 * control, multiply the value by 1000, and read the MobilePhaseSettings key-value string through
 * the direct-control interface. They change only the targeted capacity and write the whole rebuilt
 * string back with SetProperty. When the check fails, the value only goes to
 * DDKPropertyUpdater.UpdatePropertyOnly and nothing reaches the instrument.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public class DoDirectControlRinseCapacityAction
        : ISetPropertyAction
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private int _portOrder;

        public DoDirectControlRinseCapacityAction(
            int portNum
            , IDeviceControl deviceControl
            , DriverLogger logger
        )
        {
            _portOrder = portNum;
            _deviceControl = deviceControl;
            _logger = logger;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // Three checks run in this order: a non-manual context, a run state other than Idle,
            // or a manual run past the initial retention time. Any one of them stops the action
            // before any device access.
            if (args.RunContext.IsManual == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.DDKRunState != DDKRunState.Idle)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.IsManualRun && !args.RetentionTime.Initial)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            SetIntPropertyEventArgs setIntProperty = args as SetIntPropertyEventArgs;
            // A null value returns with neither a property update nor a device write.
            if (!setIntProperty.NewValue.HasValue)
            {
                return;
            }

            // The entered value is stored times 1000, e.g. 5 becomes 5000.
            int newValue = setIntProperty.NewValue.Value * 1000;

            // Send Rinse Capacity Setting
            var dc = _deviceControl as IDeviceControlDirect;
            if (dc == null)
            {
                return;
            }

            var uc = dc.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings");
            // Missing or non-string settings abort the write. The trace is always written; only in
            // simulation mode is an Abort-level audit message added.
            if (uc == null || !(uc is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString))
            {
                _logger.Trace("Failed to Get Rinse Settigs. Can not set the MobilePhaseSettings");
                if (_deviceControl.IsSimulationMode)
                {
                    _logger.LogMessage(EAuditLevel.Abort, Resources.Message.Error_NotAvalilableOnDemo);
                }
                return;
            }

            var rinSetting = RinseSolutionSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // _portOrder is a zero-based index: with two rinse entries, port order 1 edits the
            // second entry and port order 2 returns without writing.
            if (rinSetting.Count <= _portOrder)
            {
                return;
            }

            // Every rinse capacity is set to -1 first, so the XML sent back carries the new value
            // for the selected port only and -1 for all others.
            rinSetting.ForEach(x => x.Capacity = -1);

            var curRinSetting = rinSetting[_portOrder];
            curRinSetting.Capacity = newValue;

            var xml = RinseSolutionSettings.GetRackInfoXml(rinSetting);
            (uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value = xml;
            dc.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), uc);
        }
    }

    /// <summary>
    /// Unlike the rinse action, the pump order here is one-based, and a port order of 1 to 4
    /// selects capacity A to D.
    /// </summary>
    public class DoDirectControlSolventCapacityAction
        : ISetPropertyAction
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private int _portOrder;
        private int _pumpOrder;

        public DoDirectControlSolventCapacityAction(
            int pumpNum
            ,int portNum
            , IDeviceControl deviceControl
            , DriverLogger logger
        )
        {
            _pumpOrder = pumpNum;
            _portOrder = portNum;
            _deviceControl = deviceControl;
            _logger = logger;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            if (args.RunContext.IsManual == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.DDKRunState != DDKRunState.Idle)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.IsManualRun && !args.RetentionTime.Initial)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            SetIntPropertyEventArgs setIntProperty = args as SetIntPropertyEventArgs;
            if (!setIntProperty.NewValue.HasValue)
            {
                return;
            }

            // DoDirectControlSolventCapacityUpdator divides the device value by 1000, so 5 is
            // written as 5000 and shown again as 5.
            int newValue = setIntProperty.NewValue.Value * 1000;

            // Send Solvent Capacity Setting
            var dc = _deviceControl as IDeviceControlDirect;
            if (dc == null)
            {
                return;
            }

            var uc = dc.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings");
            if (uc == null || !(uc is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString))
            {
                _logger.Trace("Failed to Get Solvent Settigs. Can not set the MobilePhaseSettings");
                if (_deviceControl.IsSimulationMode)
                {
                    _logger.LogMessage(EAuditLevel.Abort, Resources.Message.Error_NotAvalilableOnDemo);
                }
                return;
            }

            var mobphSetting = MobilePhaseSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // All four capacities of every pump are reset to -1 before the selected one is set.
            mobphSetting.ForEach(x => x.CapacityA = -1);
            mobphSetting.ForEach(x => x.CapacityB = -1);
            mobphSetting.ForEach(x => x.CapacityC = -1);
            mobphSetting.ForEach(x => x.CapacityD = -1);

            // With two pump entries, pump order 2 edits index 1 and pump order 3 returns without
            // writing.
            if (mobphSetting.Count < _pumpOrder)
            {
                return;
            }
            var curMobphSetting = mobphSetting[_pumpOrder - 1];
            // A port order outside 1 to 4 matches no case, so the XML is still sent with every
            // capacity at -1.
            switch (_portOrder)
            {
                case 1:
                    curMobphSetting.CapacityA = newValue;
                    break;

                case 2:
                    curMobphSetting.CapacityB = newValue;
                    break;

                case 3:
                    curMobphSetting.CapacityC = newValue;
                    break;

                case 4:
                    curMobphSetting.CapacityD = newValue;
                    break;
            }

            var xml = MobilePhaseSettings.GetRackInfoXml(mobphSetting);
            (uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value = xml;
            dc.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), uc);
        }
    }
}
