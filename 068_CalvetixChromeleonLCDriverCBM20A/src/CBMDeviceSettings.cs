/*
 * Holds the settings of one device in the CBM20A package, adding two pump flags to the shared
 * device settings. DeviceSettingFactory keeps one instance of this class and sets both flags on it
 * before each TryCreateChanged call. The override here then builds a new instance from a device
 * XML element. It copies the current flags of the instance it runs on into that new object,
 * because the XML itself carries no pump data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class CBMDeviceSettings : InstrumentDomain.DeviceSettings, ICBMDeviceSettings
    {
        /// <summary>
        /// Set by the constructor or by the property setter, and copied into every object built by
        /// OnTryCreateChanged.
        /// </summary>
        private bool _pumpInstalled;
        private bool _isFirstPump;
        public bool PumpInstalled
        {
            get { return _pumpInstalled; }
            set { _pumpInstalled = value; }
        }

        public bool IsFirstPump
        {
            get { return _isFirstPump; }
            set { _isFirstPump = value; }
        }
        public CBMDeviceSettings()
            : base()
        { }

        /// <summary>
        /// Forwards the common fields to the base class and stores the two pump flags, which only
        /// this subclass keeps.
        /// </summary>
        public CBMDeviceSettings(
            string name,
            string id,
            string unit,
            string model,
            string config,
            List<SignalSettings> signals,
            RackSetting rack,
            int deviceOrder,
            bool pumpInstalled,
            bool isFirstPump)
            : base(name, id, unit, model, config, signals, rack, deviceOrder)
        {
            _pumpInstalled = pumpInstalled;
            _isFirstPump = isFirstPump;
        }

        /// <summary>
        /// Throws if a required child element or the "Device Name" parameter is missing, and
        /// int.Parse throws on a non-numeric DeviceOrder. Missing Signals gives an empty list and a
        /// missing Rack gives a null rack. The Enabled value read is passed on.
        /// </summary>
        protected override bool OnTryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID)
        {
            // Every Parameter element checked before the match needs a name attribute, because the
            // lambda reads Attribute("name").Value directly.
            var name = device.Elements("Parameter").First(x =>
                x.Attribute("name").Value == "Device Name"
                ).Value;

            var id = device.Element("ModuleID").Value;


            var unit = device.Element("UnitID").Value;
            var deviceOrder = int.Parse(device.Element("DeviceOrder").Value);
            // Uses an exact, case-sensitive comparison, so "True" or "1" in the XML gives a
            // disabled device.
            var enabled = device.Element("Enabled").Value == "true";

            var model = device.Element("ModelName").Value;
            var config = device.Element("CBMConfiguration").Value;
            var signals = new List<SignalSettings>();
            
            var signalsElement = device.Element("Signals");
            if (signalsElement != null)
            {
                foreach (var signalElement in signalsElement.Elements("Signal"))
                {
                    signals.Add(SignalSettings.Parse(signalElement));
                }
            }
            RackSetting rack = null;
            var rakcElement = device.Element("Rack");
            if (rakcElement != null)
            {
                rack = RackSetting.Parse(rakcElement);
            }
            // The pump flags come from this instance and not from the element, so the caller must
            // set them before this runs.
            var newDevice = new CBMDeviceSettings(name, id, unit, model, config, signals, rack, deviceOrder,_pumpInstalled,_isFirstPump);
                newDevice.DeviceOrder = deviceOrder;
                // Enabled is not a constructor parameter, so it is assigned after construction.
                newDevice.Enabled = enabled;
            created = newDevice;
            return true;
        }
    }
}
