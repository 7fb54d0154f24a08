/*
 * Refreshes a string property with the stored name of one rinse port, read from the device's
 * MobilePhaseSettings string rather than from the status XML. Update returns true only when four
 * conditions hold: the property is a string property, the status XML is non-empty, the device
 * control supports direct access, and the rinse list has an entry at the zero-based port order.
 * Otherwise the property is left unchanged.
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
    class DoDirectControlRinseNameUpdator
        : IDoDirectControlUpdator
    {
        private int _portOrder;
        private IDeviceControl _deviceControl;

        public DoDirectControlRinseNameUpdator(int portNum, IDeviceControl deviceControl)
        {
            _portOrder = portNum;
            _deviceControl = deviceControl;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var stringProperty = property as IStringProperty;
            // statusXml only has to be non-empty; the name comes from the settings string, not
            // from it.
            if (null == stringProperty || string.IsNullOrEmpty(statusXml))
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
            // Returns false, keeping the previous name, when the rinse list has no entry at
            // the port order.
            if (rinSetting.Count <= _portOrder)
            {
                return false;
            }

            var curRinse = rinSetting[_portOrder];
            // The name is passed on exactly as parsed, with no default applied.
            stringProperty.Update(curRinse.SolventName);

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
