/*
 * Exposes generic items built by an IGenericItemFacrtory through IUCGenericIF. The constructors
 * only choose the factory: one built with a default logger and command provider, one built with
 * the given ones, or one supplied directly. Each GetAllItems or GetItem call asks the factory's
 * Create for the item list, and SetConfigSettings passes config XML to the factory's UpdateConfig.
 */
using System.Collections.Generic;
using System.Linq;


using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.GCUCDriverDomain;


namespace Calvetix.GCUCDriver
{
    public class GenericIF : IUCGenericIF
    {

        IGenericItemFacrtory _factory = null;

        public GenericIF()
        {
            _factory = new DefaultGenericItemFactory(
                                            new GCInfrastructureServices.DefaultLogger(),
                                            new DefaultCommandProvider()
                                            );
        }

        public GenericIF
        (
            GCInfrastructureServices.ILogger logger,
            ICommandProvider commandProvider
        )
        {
            _factory = new DefaultGenericItemFactory(
                                            logger,
                                            commandProvider
                                            );
        }

        public GenericIF
        (
            IGenericItemFacrtory factory
        )
        {
            _factory = factory;
        }

        public void GetAllItems(out IUCGenericItemBase[] genericItems)
        {
            List<IUCGenericItem> all = _factory.Create();

            List<IUCGenericItemBase> items = new List<IUCGenericItemBase>();

            // List<T> is invariant, so the items are copied into a list of the base interface
            // before becoming the array the out parameter needs.
            all.ForEach(one => items.Add(one));

            genericItems = items.ToArray();
        }

        public void GetItem(string identifier, out IUCGenericItemBase genericItem)
        {
            List<IUCGenericItem> all = _factory.Create();

            // Matches with string equality, so the comparison is ordinal and case-sensitive; with
            // duplicate IDs only the first is returned, and with no match genericItem is null.
            genericItem = (from one in all where one.ID == identifier select one).FirstOrDefault();
        }

        public void SetConfigSettings(string xmlConfig)
        {
            _factory.UpdateConfig(xmlConfig);
        }
    }
}
