/*
 * Writes a new solvent name for one port of one pump into the instrument's solvent settings when
 * the driver is idle under manual control. It reads the MobilePhaseSettings string through the
 * direct-control interface and parses the per-pump list. It sets one of SolventNameA to
 * SolventNameD on the entry at the one-based pump order and sends the rebuilt XML back with
 * SetProperty.
 */
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    class DoDirectControlSolventNameAction
        : ISetPropertyAction
    {
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        private int _portOrder;
        private int _pumpOrder;

        public DoDirectControlSolventNameAction(
            int pumpNum
            , int portNum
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
            // A non-manual context, a run state other than Idle, or a manual run past the initial
            // retention time means the name only goes to DDKPropertyUpdater.UpdatePropertyOnly and
            // nothing is sent.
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
            // When the settings cannot be read, the action writes a trace, adds an Abort-level
            // audit message in simulation mode only, and returns without updating the property.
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
            // All capacities of every pump are set to -1 before the name changes, so the written
            // XML carries -1 for every capacity along with the new name.
            mobphSetting.ForEach(x => x.CapacityA = -1);
            mobphSetting.ForEach(x => x.CapacityB = -1);
            mobphSetting.ForEach(x => x.CapacityC = -1);
            mobphSetting.ForEach(x => x.CapacityD = -1);

            // Unlike the capacity action, a missing pump entry is traced before returning.
            if (mobphSetting.Count < _pumpOrder)
            {
                _logger.Trace("Solvent Settings do not contain the pump. Can not set the MobilePhaseSettings");
                return;
            }
            var curMobphSetting = mobphSetting[_pumpOrder - 1];
            // Port orders 1 to 4 select names A to D. Any other value leaves every name unchanged,
            // but the XML is still written back.
            switch (_portOrder)
            {
                case 1:
                    curMobphSetting.SolventNameA = newValue;
                    break;

                case 2:
                    curMobphSetting.SolventNameB = newValue;
                    break;

                case 3:
                    curMobphSetting.SolventNameC = newValue;
                    break;

                case 4:
                    curMobphSetting.SolventNameD = newValue;
                    break;
            }

            var xml = MobilePhaseSettings.GetRackInfoXml(mobphSetting);
            (uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value = xml;
            dc.SetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), uc);
        }
    }
}
