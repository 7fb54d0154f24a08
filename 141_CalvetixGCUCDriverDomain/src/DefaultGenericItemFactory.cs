/*
 * Turns the provider's commands into generic items, wrapping each command in a
 * DefaultGenericItemCommand that shares this factory's logger. Create builds a new list on each
 * call from whatever the provider returns at that moment. Calling UpdateConfig before Create
 * therefore lets the provider's new configuration decide the items, while lists returned earlier
 * are not touched.
 */
using System.Collections.Generic;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.GCUCDriverDomain
{
    public class DefaultGenericItemFactory : IGenericItemFacrtory
    {
        public DefaultGenericItemFactory(ILogger logger, ICommandProvider commandProvider)
        {
            this._logger = logger;
            this._commandProvider = commandProvider;
        }

        #region IGenericItemFacrtory
        public List<IUCGenericItem> Create()
        {
            List<ICommand> commandCollection = this._commandProvider.GetCommandCollection();
            var genericItems = new List<IUCGenericItem>();
            commandCollection.ForEach(one => genericItems.Add(new DefaultGenericItemCommand(this._logger, one)));

            return genericItems;
        }

        public void UpdateConfig(string configXML)
        {
            this._commandProvider.UpdateConfig(configXML);
        }
        #endregion

        private ILogger _logger;
        private ICommandProvider _commandProvider;
    }
}
