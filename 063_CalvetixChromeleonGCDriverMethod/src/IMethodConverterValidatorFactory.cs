using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.MethodOperator
{
    /// <summary>
    /// UCメソッドコンバーターValidator作成ファクトリInterface
    /// </summary>
    public interface IMethodConverterValidatorFactory
    {
        /// <summary>
        /// UCメソッドコンバーター作成
        /// </summary>
        MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF);

        /// <summary>
        /// UCメソッドバリデーター作成
        /// </summary>
        MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF);

        /// <summary>
        /// UCプリメソッドバリデーター作成
        /// </summary>
        IMethodPreValidator CreatePreValidator();
    }
}
