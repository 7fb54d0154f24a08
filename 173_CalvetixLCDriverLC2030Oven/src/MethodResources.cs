/*
 * Empty subclass fixing UCResources to oven MethodData and MethodPropertyManager.
 */
using Calvetix.LCDriver.LC2030.Oven.ValDat;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Oven
{
	internal class MethodResources : UCResources<MethodData, MethodPropertyManager>
	{
	}
}
