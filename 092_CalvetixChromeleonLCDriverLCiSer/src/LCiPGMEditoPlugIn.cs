using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.Infrastructure;

using Dionex.Chromeleon.DDK.V2.Driver;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.PGMEditor
{
    /// <summary>
    /// PgmEditor用プラグインクラス
    /// </summary>
    [DriverIDAttribute("Calvetix.LCiSeries")]
    public class LCiPGMEditoPlugIn : IInitEditorPlugIn
    {
        /// <summary>
        /// PgmEditor用プラグイン
        /// </summary>
        private PGMEditorPlugIn _pgmEditoPlugIn = new PGMEditorPlugIn(
            EditoResource.SystemName,
            new MethodPageFactory(
                                "Calvetix.LCiSeries",
                                new MethodOperatorFactory(),
                                new ChSymbolQueryOnOwner(),
                                new ModuleIDtoOrder(),
                                new MethodPageIconProvider(),
                                // デフォルトコンフィグレーション定義クラス
                                new Configuration.Config()),
            // オンラインメソッドダイアログページ作成クラス
            new DefaultOnlineDlgPageFactory());



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LCiPGMEditoPlugIn()
        {
            // The resolver is hooked up before Initialize runs, so assemblies that are needed at
            // load time can still be found. It is added on every construction, so each instance
            // adds one more handler.
            System.AppDomain.CurrentDomain.AssemblyResolve
                += DefaultAssemblyResolver.ResolveEventHandler;
        }

        /// <summary>
        /// プラグインを初期化する。
        /// </summary>
        /// <param name="plugIn">プラグイン</param>
        public void Initialize(IEditorPlugIn plugIn)
        {
            // All of the work is handed to the shared PGMEditorPlugIn. The driver ID
            // "Calvetix.LCiSeries" in the attribute must match the one given to MethodPageFactory.
            _pgmEditoPlugIn.Initialize(plugIn);
        }
    }
}
