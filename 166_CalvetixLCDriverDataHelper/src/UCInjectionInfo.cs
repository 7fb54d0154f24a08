/*
 * Holder implementing IUCInjectionInfo whose injector array is stored as set.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCInjectionInfo : IUCInjectionInfo
    {
        public IUCInjectorType[] Injectors { get; set; }
    }
}
