/*
 * Shows how full one pump bottle is, as a percentage. Update reads the bottle's remaining and
 * capacity status values from the device control and writes their ratio into the bound double
 * property. The base class receives the remaining status name for the port.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver.DDKProperties
{
    /// <summary>
    /// Remaining mobile phase of one pump bottle (port name such as "A1") in percent of its
    /// capacity, from the pump status values Solvent&lt;port&gt;_Remaining and Solvent&lt;port&gt;_Capacity.
    /// </summary>
    public class CMSolventRemainingProperty : CMProperty, ICMMonitoringPropery
    {
        private const string RemainingName = "Solvent{0}_Remaining";
        private const string CapacityName = "Solvent{0}_Capacity";

        private readonly IDeviceControl _control;
        private readonly string _portName;
        private readonly DriverLogger _logger;

        public CMSolventRemainingProperty(IDeviceControl control, string ddkKey, string portName, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, property, string.Format(RemainingName, portName))
        {
            _control = control;
            _portName = portName;
            _logger = logger;
        }

        public void Update()
        {
            var prop = _property as IDoubleProperty;
            // Without the device control or a double property nothing is computed; the value stays
            // as it was and a warning names the DDK key.
            if (_control == null || prop == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is not available now.", DDKKey));
                return;
            }

            var remaining = _control.GetStatusKeyValue(string.Format(RemainingName, _portName)) as IUCKeyValueInt;
            var capacity = _control.GetStatusKeyValue(string.Format(CapacityName, _portName)) as IUCKeyValueInt;
            // Both status values must exist as int key values; otherwise the property keeps its
            // old value.
            if (remaining == null || capacity == null)
            {
                _logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Update value from UC StatusXML[{1}].", DDKKey, _portName));
                return;
            }

            // A capacity of 0 reads as an empty bottle.
            prop.Update(capacity.Value == 0 ? 0.0 : (double)(remaining.Value * 100 / capacity.Value));
        }
    }
}
