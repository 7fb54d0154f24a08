/*
 * Turns the command collection from the injected command provider into a list of generic items,
 * choosing the item type per command. Commands implementing ICommandWithArg become
 * DefaultGenericItemCommandUI, and all others become DefaultGenericItemCommand, with every item
 * sharing the factory's logger.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCUCDriverUI
{
    public class DefaultGenericItemFactoryWithUI : IGenericItemFacrtory
    {

        private ILogger _logger;
        private ICommandProvider _commandProvider;

        public DefaultGenericItemFactoryWithUI(ILogger logger, ICommandProvider commandProvider)
        {
            this._logger = logger;
            this._commandProvider = commandProvider;
        }

        public List<IUCGenericItem> Create()
        {
            // The provider is queried on every call, so each Create returns a new list of new item
            // objects, and an empty collection gives an empty list.
            List<ICommand> commands = _commandProvider.GetCommandCollection();

            List<IUCGenericItem> items = new List<IUCGenericItem>();
            
            foreach (ICommand command in commands)
            {
                if (command is ICommandWithArg)
                {
                    items.Add(new DefaultGenericItemCommandUI(_logger, command as ICommandWithArg));
                }
                else
                {
                    items.Add(new DefaultGenericItemCommand(_logger, command));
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
