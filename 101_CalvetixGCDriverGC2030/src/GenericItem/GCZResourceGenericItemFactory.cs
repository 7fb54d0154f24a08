/*
 * Builds the generic items for a command provider, wrapping each command from its collection in a
 * ResourceArgGenericItemCommand. When the optional settings enable silent system check, the
 * silent-perform and stop commands get a second item on top of the one each already received from
 * the loop. The stop command's extra item is named "_CancelSystemCheck". UpdateConfig forwards
 * configuration XML to the same command provider.
 */
using System.Linq;
using Calvetix.GCDriver.GC2030DirectControl;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.GCDriver.GC2030.GenericItem {
    public class GCZResourceGenericItemFactory : IGenericItemFacrtory {

        #region Fields

        /// <summary>
        /// The constructor replaces this default logger with the one it is given.
        /// </summary>
        private ILogger _logger = new GC2030Logger();
        private ICommandProvider _commandProvider;

        private string _configXML = string.Empty;

        #endregion

        #region Constructor

        public GCZResourceGenericItemFactory(ILogger logger, ICommandProvider commandProvider) {
            _logger = logger;
            _commandProvider = commandProvider;
        }

        #endregion

        #region IGenericItemFacrtory メンバ

        public System.Collections.Generic.List<Calvetix.UniversalControl.GenericInterfaces.IUCGenericItem> Create() {

            var commands = _commandProvider.GetCommandCollection();

            var genericItems = new System.Collections.Generic.List<IUCGenericItem>();

            GC2030OptionalSettings setting = new GC2030OptionalSettings();

            // Every command in the collection gets an item here, whether or not silent system
            // check is enabled.
            commands.ForEach(one => genericItems.Add(new ResourceArgGenericItemCommand(_logger, one)));

            if (setting.EnableSilentSystemCheck) {
                /// サイレントシステムチェックが有効になっている場合 
                ICommand command = commands.FirstOrDefault(one => one.GetID() == SystemCheckSilentPerformCommand.SYTEMCHECK_SILENT_PERFORM_ID);
                // Each extra item is added only when its command is found in the collection; a
                // missing one is skipped without error.
                if (command != null) {
                    genericItems.Add(new ResourceArgGenericItemCommand(_logger, command));
                }
                ICommand stopCommand = commands.FirstOrDefault(one => one.GetID() == SystemCheckStopCommand.ID_SYSTEMCHK_STOP);
                if (stopCommand != null) {
                    genericItems.Add(new ResourceArgGenericItemCommand("_CancelSystemCheck", _logger, stopCommand));
                }
            }
                        
            return genericItems;
        }

        public void UpdateConfig(string configXML) {
            _configXML = configXML;

            _commandProvider.UpdateConfig(configXML);
        }

        #endregion
    }
}
