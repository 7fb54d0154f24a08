/*
 * Derives a ready/not-ready integer for one rinse port from the device's stored rinse alarm
 * setting rather than from the status XML, and keeps the result for later reads. Update reads the
 * MobilePhaseSettings string through the direct-control interface and parses the rinse list. It
 * maps the alarm level at the zero-based port order to 0 or 1 and stores what the property then
 * holds. GetRecentEnabledValue hands back that stored value.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    class DoDirectControlRinseLevelCheckUpdator
        : IDoDirectControlUpdator, IDoDirectControlRecentIntValueAcquirable
    {
        private int _portOrder;
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Starts at 0 and changes only after an Update that returns true, so GetRecentEnabledValue
        /// returns 0 until then.
        /// </summary>
        private int _propertyValue;

        public DoDirectControlRinseLevelCheckUpdator(int portOrder, IDeviceControl deviceControl)
        {
            _portOrder = portOrder;
            _deviceControl = deviceControl;
            _propertyValue = 0;            
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            // The status XML is only tested for being non-empty; its content is never read.
            if (null == intProperty || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }

            var dc = _deviceControl as IDeviceControlDirect;
            if (dc == null)
            {
                return false;
            }

            var uc = dc.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings");
            if (uc == null || !(uc is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString))
            {
                return false;
            }

            var rinSetting = RinseSolutionSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // Returns false, leaving the property untouched, when the parsed rinse list has no
            // entry at the port order.
            if (rinSetting.Count <= _portOrder)
            {
                return false;
            }

            int val = 0;
            
            // if AlarmLevel = 0 (AlarmDisable), INT_DD_PUMP_RINSE_LOW_LEVEL_EI = 0 (Ready)       (when disconnected instrument)
            // if AlarmLevel > 0 (AlarmEnable),  INT_DD_PUMP_RINSE_LOW_LEVEL_EI = 1 (NotReady)    (when disconnected instrument)
            val = rinSetting[_portOrder].AlarmLevel == 0 ? 0 : 1;
            intProperty.Update(val);
            // Read back after the update, so it matches the value just written: an alarm level of
            // 0 stores 0, and any other level stores 1.
            _propertyValue = intProperty.Value.Value;
            return true;
        }

        public string CheckDoDirectControl
        {
            get
            {
                return "";
            }
        }

        public void GetRecentEnabledValue(out int recentValue)
        {
            recentValue = _propertyValue;
        }
    }
}
