/*
 * Derives a ready/not-ready integer for one pump's solvent level from the alarm level in the
 * device's MobilePhaseSettings string instead of the status XML. Update maps an alarm level of 0
 * to 0 and any other level to 1. GetRecentEnabledValue returns the value the property held when
 * Update last passed its first check.
 */
using System;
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
    class DoDirectControlSolventLevelCheckUpdator
        : IDoDirectControlUpdator, IDoDirectControlRecentIntValueAcquirable
    {
        private int _pumpOrder;
        private IDeviceControl _deviceControl;
        private int _propertyValue;

        public DoDirectControlSolventLevelCheckUpdator(int pumpOrder, IDeviceControl deviceControl)
        {
            _pumpOrder = pumpOrder;
            _deviceControl = deviceControl;
            _propertyValue = 0;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            if (null == intProperty || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }

            // Captured before the device read and before the new value is written, so it keeps the
            // property's previous value even when Update later returns false. The rinse level
            // updator instead stores the value after its update.
            _propertyValue = intProperty.Value.Value;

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

            var mobPhSetting = MobilePhaseSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // With two pump entries, pump order 2 reads index 1 and pump order 3 returns false.
            if (mobPhSetting.Count < _pumpOrder)
            {
                return false;
            }
            int val = 0;
            
            // if AlarmLevel = 0 (AlarmDisable), InstLevel_INT = 0 (Ready)     (when disconnected instrument)
            // if AlarmLevel > 0 (AlarmEnable),  InstLevel_INT = 1 (NotReady)  (when disconnected instrument)
            val = mobPhSetting[_pumpOrder - 1].AlarmLevel == 0 ? 0 : 1;
            intProperty.Update(val);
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
