/*
 * Binds the shared resource base to pump method data and its property manager.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
