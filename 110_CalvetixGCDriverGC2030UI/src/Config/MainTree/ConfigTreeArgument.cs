/*
 * Bundles the machine configuration, settings view model, language resource manager and UI option
 * that tree node collections receive when they are built; the Aft node collection, for instance,
 * reads Resource to look up its localized node text. All four values are assigned once in the
 * constructor and have no public setters, so callers see them fixed for the object's lifetime.
 */
using System.Resources;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Config.MainTree
{
    /// <summary>
    /// 設定ツリーの引数
    /// </summary>
    public class ConfigTreeArgument
    {
        // --------------------------------------------------
        // fields
        // --------------------------------------------------

        /// <summary>
        /// 機器構成
        /// </summary>
        public GCZConfigData ConfigData { get; private set; }
        
        /// <summary>
        /// 設定ViewModel
        /// </summary>
        public IViewModelStruct ConfigViewModel { get; private set; }
        
        /// <summary>
        /// 言語リソースマネージャ
        /// </summary>
        public ResourceManager Resource { get; private set; }

        /// <summary>
        /// Backing field for ConfigUIOption, which exposes it read-only; in this class only the
        /// constructor writes it.
        /// </summary>
        private GCConfigUIOption _option;
        
        /// <summary>
        /// コンフィグオプション
        /// </summary>
        public GCConfigUIOption ConfigUIOption
        {
            get
            {
                return _option;
            }
        }

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="configViewModel"></param>
        /// <param name="resourceMgr"></param>
        /// <param name="option"></param>
        public ConfigTreeArgument( GCZConfigData configData , IViewModelStruct configViewModel , ResourceManager resourceMgr , GCConfigUIOption option )
        {
            this.ConfigData = configData;
            this.ConfigViewModel = configViewModel;
            this.Resource = resourceMgr;
            this._option = option;
        }
    }
}
