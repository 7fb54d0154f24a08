/*
 * Turns the commands of the injected command provider into generic items that take resource
 * arguments. Create fetches a fresh command list and exposes every command except the silent
 * system check and the device-list request. It adds those two back only when HS10OptionalSettings
 * enables them. UpdateConfig forwards config XML to the same provider, so later Create calls build
 * from the updated config.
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
    /// HS10 のコマンドをリソース引数付きの汎用アイテムとして公開する。静音システムチェックと装置一覧取得はオプション設定で有効なときだけ
    /// </summary>
    public class HS10ResourceGenericItemFactory : IGenericItemFacrtory
    {
        private ILogger _logger;
        private ICommandProvider _commandProvider;

        public HS10ResourceGenericItemFactory(ILogger logger, ICommandProvider commandProvider)
        {
            _logger = logger;
            _commandProvider = commandProvider;
        }

        public List<IUCGenericItem> Create()
        {
            List<ICommand> allCommands = _commandProvider.GetCommandCollection();
            // The two IDs are held back here so that they appear only under the option checks
            // below. With both options off, they are never exposed.
            List<IUCGenericItem> items = allCommands
                .Where(one => one.GetID() != SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID && one.GetID() != HS10CommandProvider.ID_GET_DEVICELIST)
                .Select(one => (IUCGenericItem)new ResourceArgGenericItemCommand(_logger, one)).ToList();

            // A new settings object is made on every Create call rather than kept in a field.
            HS10OptionalSettings settings = new HS10OptionalSettings();
            if (settings.EnableSilentSystemCheck)
            {
                // The as-cast drops the command when it does not take a resource argument, so a
                // silent-check command of another type is simply not added.
                var silentCheck = allCommands.FirstOrDefault(one => one.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID) as ICommandUseResourceArg;
                if (silentCheck != null)
                {
                    items.Add(new ResourceArgGenericItemCommand(_logger, silentCheck));
                }
                // 中止コマンドは上でも自身の ID で公開されており、ここで "_CancelSystemCheck" としても公開する
                var cancel = allCommands.FirstOrDefault(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
                if (cancel != null)
                {
                    items.Add(new ResourceArgGenericItemCommand("_CancelSystemCheck", _logger, cancel));
                }
            }
            if (settings.EnableGetDeviceListCommand)
            {
                var getDeviceList = allCommands.FirstOrDefault(one => one.GetID() == HS10CommandProvider.ID_GET_DEVICELIST);
                if (getDeviceList != null)
                {
                    items.Add(new ResourceArgGenericItemCommand(_logger, getDeviceList));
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
