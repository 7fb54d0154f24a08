using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// DDK ValueID を入手して、そこから UC IDを探し出して、アルゴリズム と UC ID による IPropertyValidator の
    /// Collection を返す。
    /// </summary>
    public interface ICustomValidatorFactory
    {
        /// <summary>
        /// Implementations give the unit they apply to and the extra validators, which fit
        /// ValidatorCollection.CreateMerged.
        /// </summary>
        string GetUnitID();
        List<IPropertyValidator> Create(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF);
    }
}
