/*
 * Creates method converters and validators from dependencies that the constructor stores in
 * fields, so every object this instance creates shares the same dependency instances.
 * CreateConverter passes the stored converter factory, ID resolver, XML converter and property
 * value factory to a new MethodConverter, but only when the process interface also implements
 * IUCProcessIFMethod. CreateValidator wraps any process interface with the stored validator
 * factory, and CreatePreValidator returns a pre-validator with no logic. Neither create method
 * uses instrumentName.
 */
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonGCDriver.MethodOperator
{
    /// <summary>
    /// UCメソッドコンバーターファクトリ
    /// </summary>
    public class MethodConverterValidatorFactory : IMethodConverterValidatorFactory
    {
        /// <summary>
        /// ファクトリ
        /// </summary>
        private IConverterFactory _converterFactory;

        /// <summary>
        /// ファクトリ
        /// </summary>
        private IValidatorFactory _validatorFactory;

        /// <summary>
        /// IDリゾルバ
        /// </summary>
        private IIDResolverKeyValue _idResolverForkeyValue;

        /// <summary>
        /// プロパティ値XML変換
        /// </summary>
        private IPropertyValueInternalToXML _proeprtyValueToXML;

        /// <summary>
        /// ファクトリ
        /// </summary>
        private IPropertyValueFactoryUC _propertyValueFactoryUC;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="validatorFactory">UCメソッドバリデーター変換ファクトリ</param>
        public MethodConverterValidatorFactory(
            IConverterFactory converterFactory,
            IIDResolverKeyValue idResolverForkeyValue,
            IPropertyValueInternalToXML proeprtyValueToXML,
            IPropertyValueFactoryUC propertyValueFactoryUC,
            IValidatorFactory validatorFactory)
        {
            // No argument is checked for null here; each reference is stored as given and passed
            // unchanged to every converter or validator created later.
            _converterFactory = converterFactory;
            _validatorFactory = validatorFactory;
            _idResolverForkeyValue = idResolverForkeyValue;
            _proeprtyValueToXML = proeprtyValueToXML;
            _propertyValueFactoryUC = propertyValueFactoryUC;
        }


        /// <summary>
        /// UCメソッドコンバーター作成
        /// </summary>
        /// <param name="instrumentName"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF)
        {

            // 変換可能か判定
            IUCProcessIFMethod ifmethod = processIF as IUCProcessIFMethod;
            // The "as" cast yields null both when processIF is null and when it does not implement
            // IUCProcessIFMethod, so both cases take this branch.
            if (ifmethod == null)
            {
                // A null result means no converter can be built for this process interface, so
                // callers must check for null before using the return value.
                return null;
            }

            // Conveter作成
            return new MethodConverter(
                ifmethod,
                _converterFactory,
                _idResolverForkeyValue,
                _proeprtyValueToXML,
                _propertyValueFactoryUC);
        }



        /// <summary>
        /// UCメソッドバリデーター作成
        /// </summary>
        /// <param name="instrumentName"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF)
        {
            // Validator作成
            return new MethodValidator(processIF, _validatorFactory);

        }

        /// <summary>
        /// UCプリメソッドバリデーター作成【ロジック不要なので、何もしないバリデーターを返す】
        /// </summary>
        /// <returns></returns>
        public IMethodPreValidator CreatePreValidator()
        {
            // Validator作成
            return new NullMethodPreValidator();

        }
    }
}
