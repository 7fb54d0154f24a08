/*
 * IValueConverter whose Convert leaves every key-value unchanged.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.DataHelper.ValueConverter
{
    public class NoConvert : IValueConverter
    {
        public void Convert(IUCKeyValue target)
        {
            //Do notihing.
        }
    }
}
