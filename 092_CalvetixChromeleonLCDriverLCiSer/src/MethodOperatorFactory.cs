/*
 * Builds the method operator factory for this series by passing a fixed set of collaborators
 * (converter factory, ID resolver, default value updater, XML conversion, property value factory,
 * validator factory, store ignore list) to MethodOperatorFactoryBase. The two constructors differ
 * only in the converter factory: the parameterless one creates ConverterFactory("iSeries"), and
 * the other uses the caller's. The validator factory is created with "iSeries" in both. The using
 * aliases make ConverterFactory and ValidatorFactory resolve to the LCiSeriesMethodOperator types.
 */
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.ChromeleonLCDriver.LCiCustomValidators;
using Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator;
using Calvetix.ChromeleonLCDriver.GenericData;
using ConverterFactory = Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator.ConverterFactory;
using ValidatorFactory = Calvetix.ChromeleonLCDriver.LCiSeriesMethodOperator.ValidatorFactory;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// メソッドオペレータファクリクラス
    /// </summary>
    public class MethodOperatorFactory : MethodOperatorFactoryBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodOperatorFactory()
            : base(new ConverterFactory("iSeries"),
                   new IDResolver(),
                   new DefaultValueUpdator(),
                   new PropertyValueInternalToXML(),
                   new PropertyValueFactory(),
                   new ValidatorFactory("iSeries"),
                   new DefaultMethodStoreIgnoreList())
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="converterFactory"></param>
        public MethodOperatorFactory(IConverterFactory converterFactory)
            : base(converterFactory,
                   new IDResolver(),
                   new DefaultValueUpdator(),
                   new PropertyValueInternalToXML(),
                   new PropertyValueFactory(),
                   new ValidatorFactory("iSeries"),
                   new DefaultMethodStoreIgnoreList())
        { }

        /// <summary>
        /// メソッド事前検証インスタンスを作成する。
        /// </summary>
        /// <returns>
        /// メソッド事前検証インスタンス
        /// </returns>
        public override IMethodPreValidator CreatePreValidator()
        {
            // Overrides the base to return a new MethodPreValidator on each call, so this factory
            // keeps no pre-validator instance between calls.
            return new MethodPreValidator();
        }
    }
}
