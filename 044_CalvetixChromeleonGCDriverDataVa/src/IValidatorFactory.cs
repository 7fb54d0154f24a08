using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataValidator
{
    /// <summary>
    /// Validatorを作成するFactoryインターフェース
    /// ChangeIDConverterとMapConverterのValidatorを量産するインターフェース
    /// </summary>
    public interface IValidatorFactory
    {
        /// <summary>
        /// Validatorを生成する
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="idsForSymbolStep"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        ValidatorCollection CreateDDKValidator(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase processIF);
    }
}
