/*
 * Supplies the HS20 method editor with its page icon and its pages. The icon provider returns the
 * HS20 device icon only for module ID SAMPLER and null for any other ID. The page factory builds
 * one default page factory in its constructor from the given driver ID, operator factory, symbol
 * query, order mapping, icon provider and configuration. When pages are requested, it registers
 * the plug-in's symbol as an injector device and then passes page creation to that default
 * factory.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    /// <summary>
    /// HS20用のページ Providerモジュールを与える。
    /// </summary>
    public class HS20MethodPageIconProvider : IMethodPageIconProvider {
        public System.Drawing.Icon GetIcon( string moduleID ) {
            System.Drawing.Icon FIcon = null;
            switch ( moduleID ) {
                // サンプラー
                case "SAMPLER":
                    FIcon = Resources.Device.icon_hs20;
                    break;
            }
            return FIcon;
        }
    }
    /// <summary>
    /// HS20のページを作成する。
    /// </summary>
    public class HS20MethodPageFactory : IMethodPageFactory {
        IMethodPageFactory _defaultMethodPageFactory;

        public HS20MethodPageFactory( string driverID, IMethodOperatorFactory pgmOperatorFactory, IChSymbolQuery query, IModuleIDtoOrder moduleIDtoOrder,
                                      IMethodPageIconProvider iconProvider, IConfiguration defaultConfiguration  ) {
            // Null-object related-value and pre/post converter factories and an empty list are
            // passed, so only this constructor's own arguments vary between drivers.
            _defaultMethodPageFactory = new DefaultMethodPageFactory( driverID, pgmOperatorFactory, new NullRelatedValueFactoryCreator(),
                                                                       new NullUCtoDDKPrePostConverterFactory(), query, moduleIDtoOrder, iconProvider, defaultConfiguration,
                                                                       new List<string>() );
        }

        public void CreateAndAddPages( IEditorPlugIn plugIn ) {
            if ( null == _defaultMethodPageFactory ) {
                return;
            }
            plugIn.System.InjectorSubsystem.InjectorDevices.Add(plugIn.Symbol);
            _defaultMethodPageFactory.CreateAndAddPages( plugIn );
        }
    }
}
