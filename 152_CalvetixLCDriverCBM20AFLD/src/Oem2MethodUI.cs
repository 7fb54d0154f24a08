/*
 * Method UI that only passes the fixed "OEM_AB" argument to MethodUI.
 */
namespace Calvetix.LCDriver.CBM20A.FLD
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI() : base("OEM_AB")
        {
        }
    }
}
