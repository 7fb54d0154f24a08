/*
 * Wraps a DefaultMethodPageFactory that does all the work of creating the method editor pages for
 * this driver. The constructor passes the caller's driver ID, operator factory, channel symbol
 * query, module order mapper, icon provider and default configuration through unchanged.
 * CreateAndAddPages forwards to the wrapped factory, so pages are only added once the constructor
 * has run.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;

using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// メソッドページ(イベント伝搬ページ)ファクトリークラス
    /// </summary>
    public class MethodPageFactory : IMethodPageFactory
    {
        /// <summary>
        /// デフォルトメソッドページファクトリー
        /// </summary>
        private IMethodPageFactory _defaultMethodPageFactory;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="driverID"></param>
        /// <param name="methodOperatorFactory"></param>
        /// <param name="query"></param>
        /// <param name="moduleIDtoOrder"></param>
        /// <param name="iconProvider"></param>
        /// <param name="defaultConfiguration"></param>
        public MethodPageFactory(string driverID, IMethodOperatorFactory methodOperatorFactory,
                                 IChSymbolQuery query, IModuleIDtoOrder moduleIDtoOrder,
                                 IMethodPageIconProvider iconProvider, IConfiguration defaultConfiguration)
        {
            // Besides the caller's arguments, the default factory receives a new
            // RelatedValueFactoryCreator, a new UCtoDDKPrePostConverterFactory and a one-element
            // list of property names. To pass more names, add them to this list.
            _defaultMethodPageFactory = new DefaultMethodPageFactory(
                                                   driverID,
                                                   methodOperatorFactory,
                                                   new RelatedValueFactoryCreator(),
                                                   new UCtoDDKPrePostConverterFactory(),
                                                   query,
                                                   moduleIDtoOrder,
                                                   iconProvider,
                                                   defaultConfiguration,
                                                   new List<string>()
                                                   {
                                                       "UseAdvancedGradientSetting"    // 高度なグラジエント設定の有効/無効切替え
                                                   });
        }

        /// <summary>
        /// メソッドページを作成し、プラグインに追加する。
        /// </summary>
        /// <param name="plugIn"></param>
        public void CreateAndAddPages(IEditorPlugIn plugIn)
        {
            // The field is set in the constructor. If it is null, the method returns quietly and
            // the plug-in gets no pages instead of an exception.
            if (_defaultMethodPageFactory == null)
            {
                return;
            }

            // Page creation and registration on the plug-in are left entirely to the default
            // factory.
            _defaultMethodPageFactory.CreateAndAddPages(plugIn);
        }
    }
}
