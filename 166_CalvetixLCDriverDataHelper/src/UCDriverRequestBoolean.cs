/*
 * Adds a boolean request value to UCDriverRequest, keeping its identifier and return value.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCDriverRequestBoolean : UCDriverRequest, IUCDriverRequestBoolean
    {
        public bool RequestValue { get; set; }
    }
}
