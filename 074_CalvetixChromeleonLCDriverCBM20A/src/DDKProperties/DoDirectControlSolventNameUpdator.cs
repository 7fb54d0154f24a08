/*
 * Fills a string property with the solvent name of one port of one pump. The name comes from the
 * mobile phase settings the instrument holds, not from the status XML. Update gets the settings
 * string through IDeviceControlDirect.GetProperty and parses it with MobilePhaseSettings.Parse. It
 * then picks the pump entry by order and the name by port number. The status XML is only checked
 * to be non-empty; its content is never read.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Shows the solvent name of one pump port from the instrument's mobile phase settings.
    /// </summary>
    class DoDirectControlSolventNameUpdator
        : IDoDirectControlUpdator
    {
        private int _pumpOrder;
        private int _portOrder;
        private IDeviceControl _deviceControl;

        /// <summary>
        /// Both numbers are 1-based: the pump order indexes the parsed settings minus one, and the
        /// port picks name A to D.
        /// </summary>
        public DoDirectControlSolventNameUpdator(int pumpNum, int portNum, IDeviceControl deviceControl)
        {
            _pumpOrder = pumpNum;
            _portOrder = portNum;
            _deviceControl = deviceControl;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var stringProperty = property as IStringProperty;
            if (null == stringProperty || string.IsNullOrEmpty(statusXml))
            {
                return false;
            }
            var dc = _deviceControl as IDeviceControlDirect;
            if (dc == null)
            {
                return false;
            }
            var uc = dc.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings") as IUCKeyValueString;
            if (uc == null)
            {
                return false;
            }
            var mobphSetting = MobilePhaseSettings.Parse(uc.Value);
            // The pump order is 1-based.
            if (mobphSetting.Count < _pumpOrder)
            {
                return false;
            }
            // Example: pump order 2 with two parsed entries takes index 1. With only one entry,
            // the check above has already returned false.
            var curMobphSetting = mobphSetting[_pumpOrder - 1];
            // Ports 1 to 4 are names A to D, as in DoDirectControlSolventNameAction.
            switch (_portOrder)
            {
                case 1:
                    stringProperty.Update(curMobphSetting.SolventNameA);
                    return true;
                case 2:
                    stringProperty.Update(curMobphSetting.SolventNameB);
                    return true;
                case 3:
                    stringProperty.Update(curMobphSetting.SolventNameC);
                    return true;
                case 4:
                    stringProperty.Update(curMobphSetting.SolventNameD);
                    return true;
            }
            // Port numbers outside 1 to 4 leave the property unchanged and return false.
            return false;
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
