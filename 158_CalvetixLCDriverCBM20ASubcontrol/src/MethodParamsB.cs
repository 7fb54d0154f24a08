/*
 * Maps the B method data to device parameters using only the SubconB resource map, with no custom
 * parameters.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Subcontroller.ValDat;
using Calvetix.LCDriver.CommonData;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    internal class MethodParamsB : CbmParamManager<MethodDataB>
    {
        protected override void LoadParameterMap()
        {
            LoadParameterMap(SubconB_MethodParamMap.ResourceManager);
        }
    }
}
