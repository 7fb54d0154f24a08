/*
 * Placeholder pre-validator whose result always has no errors, so IsOK is true for any input.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// IMethodPreValidator の Null Object
    /// </summary>
    public class NullMethodPreValidator : IMethodPreValidator
    {
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<DDKPropertyValueInternal> targetCollection)
        {
            return new OverallValidateResult();
        }
    }
}
