/*
 * Binds the resource helper base to MethodData and MethodPropertyManager and adds no members.
 */
using Calvetix.LCDriver.LC2030.SystemController.Resources;
using Calvetix.LCDriver.LC2030.SystemController.ValDat;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    class MethodResources : UCResources<MethodData, MethodPropertyManager>
    {
    }
}
