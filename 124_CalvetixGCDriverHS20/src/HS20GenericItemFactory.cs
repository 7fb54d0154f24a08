/*
 * Builds the list of generic command and UI items offered for the HS20 device from the commands
 * the command provider currently exposes and from the optional settings. Create reads the
 * provider's command collection fresh on each call, so its result follows the latest UpdateConfig.
 * The system-check UI item is added only when the perform, request-result and stop commands are
 * all present, and it receives the associated GC string held in the config data. UpdateConfig
 * passes the same XML to both the command provider and the config data, keeping the available
 * commands and the association in step.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCDriver.HS20Config;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.GCDriver.HS20DirectControl;
using Calvetix.GCInfrastructureServices;

using Calvetix.GCDriver.HS20Definitions;

using Calvetix.GCGenericData;


namespace Calvetix.GCDriver.HS20
{
    public class HS20GenericItemFactory : IGenericItemFacrtory
    {
        #region private
        private ILogger _logger = null;
        private ICommandProvider _commandProvider = null;
        private HS20ConfigData _hs20ConfigData = null;
#endregion

        #region public
        public HS20GenericItemFactory(ILogger logger, ICommandProvider commandProvider, bool gcAssociation)
        {
            _logger = logger;
            _commandProvider = commandProvider;
            // Only AssociatedGC is read from this config data here; the gcAssociation flag is
            // passed straight to it.
            _hs20ConfigData = new HS20ConfigData(gcAssociation);
        }

        public List<IUCGenericItem> Create()
        {
            List<ICommand> m_Commands = _commandProvider.GetCommandCollection();
            List<IUCGenericItem> items = new List<IUCGenericItem>();
            if (m_Commands.Exists(one => one.GetID() == SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID) &&
                m_Commands.Exists(one => one.GetID() == SystemCheckReqResultCommand.ID_SYSTEMCHECK_REQ_RESULT) &&
                m_Commands.Exists(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP))
            {
                string associated_gc = _hs20ConfigData.AssociatedGC.GetStringValue();
                items.Add(new HS20GenericItemUISystemCheck(_logger, associated_gc));
            }

            var settings = new HS20OptionalSettings();
            // A new HS20OptionalSettings is read on each Create, so changed settings take effect
            // on the next call.
            if (settings.EnableSilentSystemCheck)
            {
                // The as cast means a silent-check command that is found but does not implement
                // ICommandUseResourceArg yields no item, the same as a missing one.
                var silentCheckCommand = m_Commands.FirstOrDefault(one => one.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID)
                    as ICommandUseResourceArg;
                if (silentCheckCommand != null)
                {
                    items.Add(new DefaultGenericItemCommand(_logger, silentCheckCommand));
                }
                // The cancel item is added whenever the stop command exists, whether or not the
                // silent-check command was found.
                var cancelCommand = m_Commands.FirstOrDefault(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
                if (cancelCommand != null)
                {
                    // The explicit name distinguishes this wrapper of the stop command from the
                    // default naming used by the other DefaultGenericItemCommand items.
                    items.Add(new DefaultGenericItemCommand("_CancelSystemCheck", _logger, cancelCommand));
                }
            }

            if (settings.EnableGetDeviceListCommand)
            {
                var commandGetDeviceList = m_Commands.FirstOrDefault(
                    one => one.GetID() == HS20CommandProvider.ID_GET_DEVICELIST);
                if (commandGetDeviceList != null)
                {
                    items.Add(new DefaultGenericItemCommand(_logger, commandGetDeviceList));
                }
            }



            return items;
        }

        public void UpdateConfig(string configXML)
        {
            _commandProvider.UpdateConfig(configXML);
            // Both receivers get the same XML, so the commands the next Create sees and the
            // associated GC string it reads come from one configuration.
            _hs20ConfigData.UpdateByXML(configXML);
        }
        #endregion
    }
}
