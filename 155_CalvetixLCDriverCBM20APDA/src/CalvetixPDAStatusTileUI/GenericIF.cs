/*
 * Builds the STATUS TILE's generic items each time the configuration data changes, and gives the
 * base class the serializer for that data. The item dictionary is rebuilt from scratch on every
 * change, but item objects from earlier calls are reused. Connect and disconnect items are added
 * only when an optional setting enables them.
 */
using System.Xml.Serialization;

using Calvetix.LCDriver.CBM20A.PDA;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.PDA.Action;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.GenericInterfaces;


namespace Calvetix.LCDriver.CBM20A.PDA.CalvetixPDAStatusTileUI
{
    /// <summary>
    /// STATUS TILEのGenericIF
    /// </summary>
    class GenericIF : UCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// Each item is created on the first OnConfigDataChanged call that needs it, and the same
        /// instance is re-registered on later calls.
        /// </summary>
        ClearErrorActionItem _actionItem_ClearError = null;
        ConnectActionItem _actionItem_Connect = null;
        DisconnectActionItem _actionItem_Disconnect = null;

        AboutTileItem _aboutItem = null;

        public GenericIF(bool isInternalUse) : base(isInternalUse)
        {
        }

        protected override void OnConfigDataChanged()
        {
            // The dictionary is emptied first so it matches the current settings. For example, if
            // ConnectActionEnabled becomes false, the connect and disconnect items registered
            // earlier are dropped.
            _genericItemDict.Clear();

            if (_actionItem_ClearError == null)
            {
                _actionItem_ClearError = new ClearErrorActionItem();
            }
            _genericItemDict[_actionItem_ClearError.ID] = _actionItem_ClearError;

            if (_aboutItem == null)
            {
                // The configuration data is passed in only when this item is first built; later
                // calls do not construct it again.
                _aboutItem = new AboutTileItem(_configData, _isInternalUse);
            }
            _genericItemDict[_aboutItem.ID] = _aboutItem;

            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (_actionItem_Connect == null)
                {
                    _actionItem_Connect = new ConnectActionItem();
                }

                if (_actionItem_Disconnect == null)
                {
                    _actionItem_Disconnect = new DisconnectActionItem();
                }

                // Items are keyed by their own ID, so an item whose ID is already present replaces
                // the earlier entry.
                _genericItemDict[_actionItem_Connect.ID] = _actionItem_Connect;
                _genericItemDict[_actionItem_Disconnect.ID] = _actionItem_Disconnect;
            }
        }

        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
