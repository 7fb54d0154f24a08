/*
 * Base request holder implementing IUCDriverRequest: an identifier plus a settable return value.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCDriverRequest : IUCDriverRequest
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
    }
}
