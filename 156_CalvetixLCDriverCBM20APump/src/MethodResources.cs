/*
 * Closes the generic UCResources base over MethodData and MethodPropertyManager; everything it
 * does comes from that base.
 */
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
