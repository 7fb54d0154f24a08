/*
 * Holds the page factories for a method editor plug-in. On Initialize, it passes the editor
 * plug-in to the method page factory, which creates and adds its pages.
 */
namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class PGMEditorPlugIn
    {
        private IMethodPageFactory _methodPageFactory;
        private IOnlineDlgPageFactory _onlineDlgPageFactory;
        private string _systemName = string.Empty;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="systemName"></param>

        public PGMEditorPlugIn(string systemName, IMethodPageFactory methodPageFactory,IOnlineDlgPageFactory onlineDlgPageFactory)
        {
            _systemName = systemName;
            _methodPageFactory = methodPageFactory;
            // A null online dialog factory is replaced by DefaultOnlineDlgPageFactory. The method
            // page factory is stored as given, so Initialize needs a non-null one.
            if(onlineDlgPageFactory == null)
            {
                _onlineDlgPageFactory = new DefaultOnlineDlgPageFactory();
            }
            else
            {
                _onlineDlgPageFactory = onlineDlgPageFactory;
            }
        }
        /// <summary>
        /// Chromeleonから呼ばれる初期化メソッド
        /// </summary>
        /// <param name="plugIn"></param>
        public void Initialize(Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IEditorPlugIn plugIn)
        {
            _methodPageFactory.CreateAndAddPages( plugIn );
        }
    }
}
