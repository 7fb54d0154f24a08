/*
 * Shows the solvent valve position as a DDK int by reading a method value from the instrument
 * instead of the status XML. Update asks IDeviceControlDirect for the string value with the given
 * UC ID in the Method category. It looks that string up in the possible-value table passed at
 * construction, and the table's number is what the property shows. statusXml is not used at all.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Shows the solvent valve position: the module's method value (a possible-value key) turned
    /// into the DDK number of that key.
    /// </summary>
    class DoDirectControlSolventValveUpdator
        : IDoDirectControlUpdator
    {
        private string _ucID;
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Maps each possible string value to its DDK number. The table is used as given.
        /// </summary>
        private Dictionary<string, int> _possibleValue;

        public DoDirectControlSolventValveUpdator(string ucID, IDeviceControl deviceControl, Dictionary<string, int> possibleValue)
        {
            _ucID = ucID;
            _deviceControl = deviceControl;
            _possibleValue = possibleValue;
        }

        public bool Update(IProperty property, string statusXml, DriverLogger logger)
        {
            var intProperty = property as IIntProperty;
            var dc = _deviceControl as IDeviceControlDirect;
            if (null == intProperty || dc == null)
            {
                return false;
            }
            var uc = dc.GetProperty(PropertyFactory.GetUCIdentifierString(PropertyCategory.Method), _ucID) as IUCKeyValueString;
            int value;
            // A missing key, a value that is not a string key-value, a null value, or a string
            // absent from the table all return false and leave the property unchanged.
            if (uc == null || uc.Value == null || !_possibleValue.TryGetValue(uc.Value, out value))
            {
                return false;
            }
            intProperty.Update(value);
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
