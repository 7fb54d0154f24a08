/*
 * Method UI whose only code passes the fixed key "OEM_AB" to the MethodUI base constructor, so all
 * of its behavior comes from MethodUI.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Serializers;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.CommonUI;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    public class Oem2MethodUI : MethodUI
    {
        public Oem2MethodUI()
            : base("OEM_AB")
        {

        }
    }
}
