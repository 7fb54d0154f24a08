/*
 * Holder implementing IUCInjectorType that pairs an injector type ID with current and next
 * injection entries.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCInjectorType : IUCInjectorType
    {
        public IUCInjectionType Injection { get; set; }
        public string InjectorTypeID { get; set; }
        public IUCInjectionType NextInjection { get; set; }
    }
}
