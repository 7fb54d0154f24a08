/*
 * Makes method converters and validators from five collaborators handed in once at construction.
 * Each Create call builds a new object around those same instances plus the given process
 * interface. Both Create methods take the instrument name but do not use it. CreatePreValidator is
 * virtual and can be overridden by a derived factory.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.MethodOperator
{
    /// <summary>
    /// UCメソッドコンバーター・バリデーターファクトリ。各ドライバーファミリーは自分のファクトリを渡して派生する。
    /// </summary>
    public class MethodConverterValidatorFactory : IMethodConverterValidatorFactory
    {
        private IConverterFactory _converterFactory;
        private IIDResolverKeyValue _idResolverForkeyValue;
        private IPropertyValueInternalToXML _proeprtyValueToXML;
        private IPropertyValueFactoryUC _propertyValueFactoryUC;
        private IValidatorFactory _validatorFactory;

        /// <summary>
        /// All five collaborators are stored as given, with no null check, and reused by every
        /// object this factory creates.
        /// </summary>
        public MethodConverterValidatorFactory(IConverterFactory converterFactory, IIDResolverKeyValue idResolverForkeyValue, IPropertyValueInternalToXML proeprtyValueToXML, IPropertyValueFactoryUC propertyValueFactoryUC, IValidatorFactory validatorFactory)
        {
            _converterFactory = converterFactory;
            _idResolverForkeyValue = idResolverForkeyValue;
            _proeprtyValueToXML = proeprtyValueToXML;
            _propertyValueFactoryUC = propertyValueFactoryUC;
            _validatorFactory = validatorFactory;
        }

        /// <summary>
        /// メソッドを扱えないProcessIF(IUCProcessIFMethodでない)にはnullを返す。
        /// </summary>
        public MethodConverter CreateConverter(string instrumentName, IUCProcessIFBase processIF)
        {
            IUCProcessIFMethod ifmethod = processIF as IUCProcessIFMethod;
            if (ifmethod == null)
            {
                return null;
            }
            return new MethodConverter(ifmethod, _converterFactory, _idResolverForkeyValue, _proeprtyValueToXML, _propertyValueFactoryUC);
        }

        public MethodValidator CreateValidator(string instrumentName, IUCProcessIFBase processIF)
        {
            // Unlike CreateConverter, there is no type check here; a validator is made for any
            // process interface.
            return new MethodValidator(processIF, _validatorFactory, _converterFactory, _proeprtyValueToXML);
        }

        /// <summary>
        /// 事前チェックは不要なので、何もしないバリデーターを返す。
        /// </summary>
        public virtual IMethodPreValidator CreatePreValidator()
        {
            return new NullMethodPreValidator();
        }
    }
}
