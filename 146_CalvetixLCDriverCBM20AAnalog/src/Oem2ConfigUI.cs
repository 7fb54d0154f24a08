/*
 * Configuration UI variant that passes "OEM_AB" to the ConfigUI constructor.
 */
namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {
        }
    }
}
