/*
 * Holds the page factories for the method editor plug-in, and on Initialize lets the method page
 * factory create and add the pages.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Method Editorのプラグイン。
    /// </summary>
    public class PGMEditorPlugIn
    {
        IMethodPageFactory _methodPageFactory;
        IOnlineDlgPageFactory _onlineDlgPageFactory;

        string _systemName = string.Empty; // デバイスが１つしかないシステムを対象とした仕様。

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public PGMEditorPlugIn(string systemName, IMethodPageFactory methodPageFactory, IOnlineDlgPageFactory onlineDlgPageFactory)
        {
            _systemName = systemName;
            _methodPageFactory      = methodPageFactory;
            // Without an online dialog factory the default one is used, which refuses every manual
            // page request.
            _onlineDlgPageFactory   = (onlineDlgPageFactory != null) ? onlineDlgPageFactory : new DefaultOnlineDlgPageFactory();
        }

        // 初期化
        public void Initialize(IEditorPlugIn plugIn)
        {
            _methodPageFactory.CreateAndAddPages(plugIn);
        }
    }
}
