/*
 * Contract for checking a device's DDK property values as a whole and returning every error in one
 * combined result.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    public interface IMethodPreValidator
    {
        OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection);
    }
}
