/*
 * Binds StatusData to StatusPropertyManager through the generic resource base class.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.Oven
{
    internal class StatusResources:UCResources<StatusData, StatusPropertyManager>
    {
    }
}
