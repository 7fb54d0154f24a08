/*
 * Shows the configuration screen for GCZConfigData through the generic ConfigUI base and answers
 * view-model resource lookups from the factory given at construction.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030UI.Config;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// 設定画面コントロールクラス
    /// </summary>
    public class GCZConfigDataUI : ConfigUI<GCZConfigData>, IUCResourcesProvider 
    {
        /// <summary>
        /// Set only by the two constructors that take parameters; it stays null after the default
        /// constructor.
        /// </summary>
        private readonly GC2030ConfigViewModelFactory _viewModelFactory;
        protected GC2030ConfigViewModelFactory ViewModelFactory
        {
            get
            {
                // Without a stored factory, each access creates a new one; nothing is cached or
                // assigned back.
                return _viewModelFactory ?? new GC2030ConfigViewModelFactory();
            }
        }

        /// <summary>デフォルトコンストラクタ</summary>
        public GCZConfigDataUI() : base()
        { }

        /// <summary>コンストラクタ</summary>
        /// <param name="defaultConfig">デフォルトのコンフィグデータインスタンス</param>
        /// <param name="viewModelFactory">ViewModelを生成するファクトリ</param>
        /// <param name="logger">ログ出力オブジェクト</param>
        public GCZConfigDataUI(GCZConfigData defaultConfig, GC2030ConfigViewModelFactory viewModelFactory, ILogger logger ) : base(defaultConfig, viewModelFactory, logger)
        {
            _viewModelFactory = viewModelFactory;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="defaultConfig">デフォルトのコンフィグデータインスタンス</param>
        /// <param name="viewModelFactory">ViewModelを生成するファクトリ</param>
        /// <param name="ui">対象となるコントロール</param>
        /// <param name="logger">ログ出力オブジェクト</param>
        public GCZConfigDataUI(GCZConfigData defaultConfig, GC2030ConfigViewModelFactory viewModelFactory, Calvetix.GCGenericUI.IRootDataUI ui, ILogger logger) : base(defaultConfig, viewModelFactory, ui, logger)
        {
            _viewModelFactory = viewModelFactory;
        }

        /// <summary>ViewModelのリソースクラスを取得</summary>
        /// <param name="identifier">リソースの識別子</param>
        /// <param name="resources">取得したリソースクラス</param>
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // There is no fallback here, unlike ViewModelFactory: with no factory from the
            // constructor, every identifier gets null resources.
            resources = null != _viewModelFactory ? _viewModelFactory.GetSettingsResources(identifier) : null;
        }
    }
}
