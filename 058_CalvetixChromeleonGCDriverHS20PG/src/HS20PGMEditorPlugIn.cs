/*
 * Editor plug-in class marked with driver ID Calvetix.HS20. Creating an instance first hooks an
 * assembly resolver into the current AppDomain. It then builds a generic editor plug-in from
 * HS20-specific parts: the page factory with its operator factory, symbol query, order mapping,
 * icon provider and configuration, plus a default online dialog page factory. Initialize hands the
 * editor's plug-in object straight to that generic plug-in.
 */
using System;
using Dionex.Chromeleon.DDK.V2.Driver;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.HS20.Configuration;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.PGMEditor {
    /// <summary>
    /// DDK Editor Dll で必要なクラス
    /// </summary>
    [DriverID( "Calvetix.HS20" )]
    public class HS20PGMEditorPlugIn : IInitEditorPlugIn {
        /// <summary>
        /// Declared before the editor plug-in so the resolver is hooked before it is built.
        /// </summary>
        private readonly bool _resolverHooked = HookAssemblyResolver();

        /// <summary>
        /// The constant true result lets this call run as a field initializer. Because that
        /// initializer runs once per instance, each new plug-in object adds the handler to the
        /// AppDomain again.
        /// </summary>
        private static bool HookAssemblyResolver() {
            // EDコンバートプロジェクトでReference Topへの参照を設定していると、参照違いの例外が発生してしまうため AssemblyResolverを利用して回避する。
            AppDomain.CurrentDomain.AssemblyResolve += DefaultAssemblyResolver.ResolveEventHandler;
            return true;
        }

        private PGMEditorPlugIn _pgmEditorPlugIn = new PGMEditorPlugIn( EditorResources.SystemName,
                                                                        new HS20MethodPageFactory( "Calvetix.HS20",
                                                                                                               new HS20PGMOperatorFactory(),
                                                                                                               new ChSymbolQuery(),
                                                                                                               new HS20ModuleIDtoOrder(),
                                                                                                               new HS20MethodPageIconProvider(),
                                                                                                               new HS20Config() ),
                                                                        new DefaultOnlineDlgPageFactory() );

        public HS20PGMEditorPlugIn() {
            // The resolver is hooked by the _resolverHooked field initializer.
        }

        /// <summary>
        /// Passes all setup to the wrapped plug-in, which already holds the HS20 page factory.
        /// </summary>
        public void Initialize( IEditorPlugIn plugIn ) {
            _pgmEditorPlugIn.Initialize( plugIn );
        }
    }
}
