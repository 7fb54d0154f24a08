/*
 * Writes a new name for one rinse port into the instrument's solvent settings when the driver is
 * idle under manual control. It follows the same read-modify-write path as the capacity actions.
 * It reads the MobilePhaseSettings string, parses the rinse list, and changes the entry at the
 * zero-based port order. It then rebuilds the XML and sends it back with SetProperty.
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
    class DoDirectControlRinseNameAction
        : ISetPropertyAction
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private int _portOrder;

        public DoDirectControlRinseNameAction(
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
            // Outside an idle manual context, the name only goes to
            // DDKPropertyUpdater.UpdatePropertyOnly and is not sent to the instrument.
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

            var newValue = (args as SetStringPropertyEventArgs).NewValue;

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

            var rinSetting = RinseSolutionSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // With N rinse entries, only port orders 0 to N-1 are written; larger values return
            // silently.
            if (rinSetting.Count <= _portOrder)
            {
                return;
            }

            // Every rinse capacity is set to -1 before the name is changed, so the XML written
            // back carries -1 in all capacity fields alongside the new name.
            rinSetting.ForEach(x => x.Capacity = -1);

            var curRinSetting = rinSetting[_portOrder];
            curRinSetting.SolventName = newValue;

            var xml = RinseSolutionSettings.GetRackInfoXml(rinSetting);
            (uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value = xml;
            dc.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), uc);
        }
    }
}
