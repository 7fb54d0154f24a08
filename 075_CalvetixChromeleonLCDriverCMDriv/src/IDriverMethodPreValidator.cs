/*
 * Declares a pre-validator that checks program steps against device settings and properties,
 * returning an OverallValidateResult.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface IDriverMethodPreValidator
    {
        OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProperties, IProgramSteps programSteps);
    }
}
