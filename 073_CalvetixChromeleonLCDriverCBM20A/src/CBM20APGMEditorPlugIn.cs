/*
 * Sets up the method editor plug-in for the driver ID "Calvetix.CBM20A". Creating an instance
 * first registers the shared assembly resolver, then builds a generic PGMEditorPlugIn from the
 * CBM20A-specific factories, icon provider, module ordering and configuration. The host calls
 * Initialize, which passes the editor through to that generic plug-in, so all editor behaviour
 * comes from the objects wired up here.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.Driver;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.CBM20A.PGMEditor
{
    /// <summary>
    /// The same driver ID string is passed to DefaultMethodPageFactory below, so the two must be
    /// kept in step.
    /// </summary>
    [DriverID("Calvetix.CBM20A")]
    public class CBM20APGMEditorPlugIn : IInitEditorPlugIn
    {
        /// <summary>
        /// Declared before the editor plug-in so the resolver is hooked before it is built.
        /// </summary>
        private readonly bool _resolverHooked = HookAssemblyResolver();

        /// <summary>
        /// This is an instance field initializer, so every construction of this plug-in adds the
        /// handler to the current AppDomain again.
        /// </summary>
        private static bool HookAssemblyResolver()
        {
            // Assembly Resolveイベントハンドラを登録
            System.AppDomain.CurrentDomain.AssemblyResolve +=
                new System.ResolveEventHandler
                (
                    Infrastructure.DefaultAssemblyResolver.ResolveEventHandler
                );
            // The returned value exists only so the call can be a field initializer, which makes
            // it run before the later _pgmEditoPlugIn initializer.
            return true;
        }

        /// <summary>
        /// Built when the field initializes, after the _resolverHooked field initializer has
        /// registered the assembly resolver.
        /// </summary>
        private CMMethodUI.PGMEditorPlugIn _pgmEditoPlugIn
            = new CMMethodUI.PGMEditorPlugIn(
                EditorResources.SystemName,
                new CMMethodUI.DefaultMethodPageFactory("Calvetix.CBM20A",

                    new MethodOperatorFactory(),
                    new RelatedValueFactoryCreator(),
                    new UCtoDDKPostConverterFactory(),
                    new CMMethodUI.ChSymbolQueryOnOwner(),
                    new ModuleIDtoOrder(),
                    new MethodPageIconProvider(),
                    new Configuration.Config(),
                    new List<string>()
                 ),
                new CMMethodUI.DefaultOnlineDlgPageFactory()
                );


        public CBM20APGMEditorPlugIn()
        {           
        }

        public void Initialize(IEditorPlugIn plugIn)
        {
            // Everything is delegated. The factories, ordering and icon provider given to the
            // inner plug-in are what take effect once the host passes in its editor.
            _pgmEditoPlugIn.Initialize(plugIn);
        }

    }
}
