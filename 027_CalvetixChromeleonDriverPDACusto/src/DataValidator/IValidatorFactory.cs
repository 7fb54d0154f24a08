using System.Collections.Generic;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonDriver.DataValidator
{
    /// <summary>
    /// Validatorを作成するFactoryインターフェース
    /// </summary>
    public interface IValidatorFactory
    {
        /// <summary>
        /// Validatorを生成する (idsForSymbolTable: DDK IDs of the values to validate)
        /// </summary>
        ValidatorCollection CreateDDKValidator(ModuleUniqueID deviceUID, List<string> idsForSymbolTable, IUCProcessIFBase processIF);
    }
}
