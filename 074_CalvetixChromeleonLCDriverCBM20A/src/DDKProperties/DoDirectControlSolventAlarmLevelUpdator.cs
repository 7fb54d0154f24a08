/*
 * Reports the solvent alarm level of one pump from the device's MobilePhaseSettings string, hiding
 * a level of 0 behind the last non-zero level seen. Update parses the settings, picks the entry at
 * the one-based pump order and writes the resulting integer into the property.
 */
using System;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    class DoDirectControlSolventAlarmLevelUpdator
        : IDoDirectControlUpdator
    {
        private int _pumpOrder;
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Holds the last non-zero alarm level read by this instance. It starts at 10, which is
        /// what a level of 0 reports before any non-zero level has been read.
        /// </summary>
        private int _lastAlarmValue;

        public DoDirectControlSolventAlarmLevelUpdator(int pumpNum, IDeviceControl deviceControl)
        {
            _pumpOrder = pumpNum;
            _deviceControl = deviceControl;
            _lastAlarmValue = 10;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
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

            var mobPh = MobilePhaseSettings.Parse((uc as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString).Value);
            // Pump order is one-based, so it must not exceed the number of parsed entries.
            if (mobPh.Count < _pumpOrder)
            {
                return false;
            }
            MobilePhaseSetting mobphSetting = mobPh[_pumpOrder - 1];
            // Example: levels read as 0, 30, 0 on three updates report 10, 30, 30; the property
            // never receives 0 from this updator.
            var alarm = (mobphSetting.AlarmLevel == 0) ? _lastAlarmValue : mobphSetting.AlarmLevel;
            if (mobphSetting.AlarmLevel != 0)
            {
                _lastAlarmValue = mobphSetting.AlarmLevel;
            }
            
            intProperty.Update(alarm);
            return true;
        }

        public string CheckDoDirectControl
        {
            get
            {
                return "";
            }
        }
    }
}
