/*
 * Contract used from outside to build the ValidatorCollection for a device, given the IDs of the
 * method's symbol steps and the process interface.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataValidator
{
    /// <summary>
    /// ValidatorCollection を返すクラス
    /// このI/F のみを外から使う
    /// </summary>
    public interface IValidatorFactory
    {
        ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF);
    }
}
