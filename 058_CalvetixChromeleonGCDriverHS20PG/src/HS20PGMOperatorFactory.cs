namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    using Calvetix.ChromeleonGCDriver.DataConverter;
    using Calvetix.ChromeleonGCDriver.CMMethodUI;
    using Calvetix.ChromeleonGCDriver.DataValidator;
    using Calvetix.ChromeleonGCDriver.HS20MethodOperator;

    /// <summary>
    /// HS20のOperatorFactory
    /// </summary>
    public class HS20PGMOperatorFactory : MethodOperatorFactoryBase {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20PGMOperatorFactory()
            : base( new HS20ConverterFactory( "HS20" ), new DefaultIDResolverForKeyValue(), new DefaultValueUpdator(), new DefaultPropertyValueInternalToXML(),
                              new DefaultPropertyValueFactory( new NullPropertyFilter() ), new HS20ValidatorFactory() , new HS20MethodStoreIgnoreList() ) {
        }
    }
}
