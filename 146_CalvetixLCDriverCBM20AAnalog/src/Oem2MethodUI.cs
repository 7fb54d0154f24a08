/*
 * Method UI variant that passes "OEM_AB" to the MethodUI constructor.
 */
namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI()
            : base("OEM_AB")
        {
        }
    }
}
