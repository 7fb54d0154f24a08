/*
 * Chooses how a key-value is converted: null values and every ID except one get NoConvert.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ValueConverter;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.Pump.ValueConverter
{
    public class ValueConverterFactory
    {
        public IValueConverter Create(IUCKeyValue value)
        {
            if (value == null)
            {
                return new NoConvert();

            }
            // Only the Valve_Model entry is shown as an enum, with names looked up in the
            // NamedStrings resources.
            if (value.ID == "Valve_Model")
            {
                return new EnumConverter(Resources.NamedStrings.ResourceManager);
            }
            return new NoConvert();
        }
    }
}
