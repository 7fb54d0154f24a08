/*
 * Builds the generic items the HS10 driver exposes from the commands its command provider
 * currently holds. Option settings are read anew on each Create call. A command is wrapped only
 * when its option is on and the provider has a command with the matching ID. UpdateConfig passes
 * new configuration XML to the provider, which affects the commands that later Create calls find.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.HS10DirectControl;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10 の汎用アイテム：オプション設定で有効なときだけ、静音システムチェックとその中止、装置一覧取得を公開する
    /// </summary>
    public class HS10GenericItemFactory : IGenericItemFacrtory
    {
        private ILogger _logger;
        private ICommandProvider _commandProvider;

        public HS10GenericItemFactory(ILogger logger, ICommandProvider commandProvider)
        {
            _logger = logger;
            _commandProvider = commandProvider;
        }

        public List<IUCGenericItem> Create()
        {
            // Commands are fetched once per call and searched by ID, and the first match is used.
            List<ICommand> commands = _commandProvider.GetCommandCollection();
            List<IUCGenericItem> items = new List<IUCGenericItem>();
            HS10OptionalSettings settings = new HS10OptionalSettings();
            if (settings.EnableSilentSystemCheck)
            {
                // 静音チェックは ICommandUseResourceArg でなければ公開しない
                var silentCheck = commands.FirstOrDefault(one => one.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID) as ICommandUseResourceArg;
                if (silentCheck != null)
                {
                    items.Add(new DefaultGenericItemCommand(_logger, silentCheck));
                }
                // The stop command is looked up on its own, so it can be offered even when the
                // silent check is not.
                var cancel = commands.FirstOrDefault(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
                if (cancel != null)
                {
                    // Only this wrap passes an explicit first argument, "_CancelSystemCheck"; the
                    // other wraps use the shorter constructor.
                    items.Add(new DefaultGenericItemCommand("_CancelSystemCheck", _logger, cancel));
                }
            }
            if (settings.EnableGetDeviceListCommand)
            {
                var getDeviceList = commands.FirstOrDefault(one => one.GetID() == HS10CommandProvider.ID_GET_DEVICELIST);
                if (getDeviceList != null)
                {
                    items.Add(new DefaultGenericItemCommand(_logger, getDeviceList));
                }
            }
            return items;
        }

        public void UpdateConfig(string configXML)
        {
            _commandProvider.UpdateConfig(configXML);
        }
    }
}
