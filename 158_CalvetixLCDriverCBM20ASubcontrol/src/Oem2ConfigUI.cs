/*
 * Configuration UI that only passes "OEM_AB" to the ConfigUI base constructor.
 */
using System.Windows.Forms;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {

        }
    }
}
