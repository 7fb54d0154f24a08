/*
 * Declares the factory that makes the method converter, the method validator and the pre-validator
 * for an instrument. MethodConverterValidatorFactory implements it, and its CreateConverter
 * returns null for a process interface that cannot handle methods.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.MethodOperator
{
    /// <summary>
    /// UCメソッドコンバーターValidator作成ファクトリInterface
    /// </summary>
    public interface IMethodConverterValidatorFactory
    {
        MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF);

        MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF);

        IMethodPreValidator CreatePreValidator();
    }
}
