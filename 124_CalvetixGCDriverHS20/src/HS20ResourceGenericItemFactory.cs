/*
 * Produces the UniversalControl generic items that expose the HS-20's commands as resource
 * functions, each wrapped in a ResourceArgGenericItemCommand with the shared logger. Create takes
 * the provider's full command collection and wraps all but two commands directly. It then adds the
 * silent system check, a renamed system-check stop and the device-list command, each only when the
 * matching optional setting allows it. UpdateConfig forwards new configuration XML to both the
 * command provider and the held config data.
 */
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.GenericInterfaces;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS20Config;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// Gas Chromatograph Resource (ロジカル装置 GC) が利用する UniversalControl の単純コマンド群の生成
    /// </summary>
    public class HS20ResourceGenericItemFactory : IGenericItemFacrtory
    {
        #region Private fields

        private ILogger _logger;
        private ICommandProvider _commandProvider;
        private HS20ConfigData _hs20ConfigData;

        #endregion

        #region Constructors

        /// <summary>
        /// HS20ResourceGenericItemFactory のインスタンスを生成します。
        /// </summary>
        /// <param name="logger">ロガー</param>
        /// <param name="commandProvider">ユーザーコマンド群を集約するプロバイダ</param>
        /// <param name="gcAssociation">GC関連付けの利用のための情報</param>
        public HS20ResourceGenericItemFactory(ILogger logger, ICommandProvider commandProvider, bool gcAssociation)
        {
            _logger = logger;
            _commandProvider = commandProvider;
            // The config data is created once here and afterwards changed only through
            // UpdateConfig.
            _hs20ConfigData = new HS20ConfigData(gcAssociation);
        }

        #endregion


        #region IGenericItemFacrtory Members

        /// <summary>
        /// Returns generated collection of <see>IGenericItem</see> <br/>
        /// given by UniversalControl ICommandProvider.
        /// </summary>
        /// <returns><see>IGenericItem</see> の一覧</returns>
        public List<IUCGenericItem> Create()
        {
            // The full collection is kept so that the commands removed by the filter below can
            // still be looked up later.
            var allCommandList = _commandProvider.GetCommandCollection();
            List<IUCGenericItem> genericItems = new List<IUCGenericItem>();

            // ドライバ初期化、システムチェック、脱着操作のコマンドだけ取り出す
            // Resource Functionとして公開するコマンドは、手動で明示的に作成する。
            var commandList = allCommandList.Where(one => one.GetID() != SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID
                && one.GetID() != HS20CommandProvider.ID_GET_DEVICELIST).ToList();

            commandList.ForEach(one =>
            {
                genericItems.Add(new ResourceArgGenericItemCommand(_logger, one));
            });

            var ostNote = new HS20OptionalSettings();

            if (ostNote.EnableSilentSystemCheck)
            {
                // 静音動作モードのシステムチェックコマンド
                var silentSystemCheckCommand = allCommandList.FirstOrDefault(one => one.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID) as ICommandUseResourceArg;
                // The silent check is added only if it also implements ICommandUseResourceArg;
                // otherwise the as-cast yields null and it is left out.
                if (silentSystemCheckCommand != null)
                {
                    genericItems.Add(new ResourceArgGenericItemCommand(_logger, silentSystemCheckCommand));
                }

                // The stop command is not removed by the first filter, so when this option is on
                // it appears twice: once in its plain wrapping and once under the name
                // _CancelSystemCheck.
                var cancelSystemCheckCommand = allCommandList.FirstOrDefault(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
                if (cancelSystemCheckCommand != null)
                {
                    genericItems.Add(new ResourceArgGenericItemCommand("_CancelSystemCheck", _logger, cancelSystemCheckCommand));
                }
            }

            // The device-list command can appear only through this option, since the first filter
            // removes it.
            if (ostNote.EnableGetDeviceListCommand)
            {
                // メディエータ ― Adapter の差込口設定情報取得
                var getDeviceListCommand = allCommandList.FirstOrDefault(one => one.GetID() == HS20CommandProvider.ID_GET_DEVICELIST);
                if (getDeviceListCommand != null)
                {
                    genericItems.Add(new ResourceArgGenericItemCommand(_logger, getDeviceListCommand));
                }
            }

            return genericItems;

        }

        /// <summary>
        /// コマンドプロバイダの内部の構成記述を更新する。
        /// </summary>
        /// <param name="configXML"></param>
        public void UpdateConfig(string configXML)
        {
            // The provider is updated before the config data, and both receive the same XML.
            _commandProvider.UpdateConfig(configXML);
            _hs20ConfigData.UpdateByXML(configXML);
        }
        #endregion
    }
}
