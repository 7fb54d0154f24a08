/*
 * Builds the generic items for the GC from the provider's command collection. Create sorts
 * commands by ID into system-check commands and relay commands. It registers a system-check item
 * only when perform, stop and result-request commands are all present, and a single relay item
 * when any relay command exists. If silent system check is enabled, it also adds plain wrappers
 * for the silent perform and stop commands. Items receive the configuration XML last passed to
 * UpdateConfig.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.TalleDex.GC2Def;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.ResourceInterfaces;
namespace Calvetix.GCDriver.GC2030.GenericItem
{
    public class GCZGenericItemFactory : IGenericItemFacrtory
    {
        /// <summary>
        /// The only constructor always replaces this logger with its argument.
        /// </summary>
        private ILogger _logger = new GC2030Logger();
        private ICommandProvider _commandProvider;
        private string _configXML = string.Empty;

        public GCZGenericItemFactory(ILogger logger, ICommandProvider commandProvider)
        {
            _logger = logger;
            _commandProvider = commandProvider;
        }

        public List<IUCGenericItem> Create()
        {
            var commandCollection = _commandProvider.GetCommandCollection();
            var result = new List<IUCGenericItem>();

            var option = new GC2030OptionalSettings();
            
            // Create Relay ioItem.
            List<ICommand> ioItemCommands = new List<ICommand>();

            ICommandWithStructArg<SystemCheckArgData> performCommand = null;
            ICommand stopCommand = null;
            ICommand resultRequestCommand = null;
            ISystemCheckResetCounterCommand resetCountCommand = null;
            ICommandWithStructArg<SystemCheckArgData> performCommandSilent = null;

            // Each command is matched against the known IDs in order, and only commands matching
            // none of them are tested for the relay interface. A repeated ID overwrites the
            // earlier command. An as cast leaves its variable null if the command with that ID
            // lacks the expected interface.
            foreach (var command in commandCollection)
            {
                if (SystemCheckPerformCommand.SYTEMCHECK_PERFORM_ID.Equals(command.GetID()))
                {
                    performCommand = command as ICommandWithStructArg<SystemCheckArgData>;
                }
                else if (SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID.Equals(command.GetID()))
                {
                    performCommandSilent = command as ICommandWithStructArg<SystemCheckArgData>;
                }
                else if (SystemCheckStopCommand.ID_SYSTEMCHK_STOP.Equals(command.GetID()))
                {
                    stopCommand = command;
                }
                else if (SystemCheckResultRequest.ID_SYSTEMCHECK_REQ_RESULT.Equals(command.GetID()))
                {
                    resultRequestCommand = command;
                }
                else if(ResetSystemCheckCounter.COMMAND_ID.Equals(command.GetID()))
                {
                    resetCountCommand = command as ISystemCheckResetCounterCommand;
                }
                else
                {
                    var relayCommand = command as ICommandGCZRelay;
                    if (relayCommand != null)
                    {
                        ioItemCommands.Add(relayCommand);
                    }
                }
            }

            //Register System Check Item.
            if (performCommand != null && stopCommand != null && resultRequestCommand != null)
            {
                // The reset-counter command is not required here and may be passed as null.
                result.Add(new GCZSystemCheckItem(_configXML, performCommand, stopCommand, resultRequestCommand, resetCountCommand, _logger));
               
            }
            if (ioItemCommands.Count > 0)
            {
                // All relay commands share one item rather than getting one item each.
                result.Add(new GCZRelayItem(_configXML, ioItemCommands, _logger));
            }

            //Register Silent System Check Item.
            if (option.EnableSilentSystemCheck)
            {
                // The silent perform command is not required by the check above, so it is wrapped
                // only when present.
                if (performCommandSilent != null)
                {
                    result.Add(new DefaultGenericItemCommand(_logger, performCommandSilent));
                }
                if (stopCommand != null)
                {
                    // The same stop command object can end up in both the system-check item and
                    // this wrapper, which exposes it under its own name.
                    result.Add(new DefaultGenericItemCommand("_CancelSystemCheck", _logger, stopCommand));
                }
            }
            return result;            
        }

        /// <summary>
        /// Only items created after this call receive the new XML, since Create passes the stored
        /// string into each item's constructor. The provider is updated as well.
        /// </summary>
        public void UpdateConfig(string configXML)
        {
            _configXML = configXML;
            _commandProvider.UpdateConfig(configXML);
        }
    }
}
