/*
 * Pre-validator that ignores the device settings, properties and run context and returns a freshly
 * constructed OverallValidateResult, whatever it is given.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class NullDriverMethodPreValidator : IDriverMethodPreValidator
    {
        public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProeprties, IRunContext runContext)
        {
            return new OverallValidateResult();
        }
    }
}
