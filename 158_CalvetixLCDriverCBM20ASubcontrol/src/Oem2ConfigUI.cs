using System.Windows.Forms;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Strings;
using Calvetix.LCDriver.CommonData.Interface;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    /// <summary>
    /// Configuration screen built on ConfigUI, passing "OEM_AB" to the base constructor; it adds no
    /// behavior of its own.
    /// </summary>
    public class Oem2ConfigUI : ConfigUI
    {
        public Oem2ConfigUI()
            : base("OEM_AB")
        {

        }
    }
}
