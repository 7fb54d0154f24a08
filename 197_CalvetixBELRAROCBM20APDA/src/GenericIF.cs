/*
 * Keeps the base class's dictionary of generic items in step with the current configuration. Each
 * time the config data changes, OnConfigDataChanged empties the dictionary and refills it,
 * creating each item once and reusing it afterwards. The connect and disconnect items are added
 * only while the optional ConnectActionEnabled setting is on. GetConfigDataSerializer hands the
 * base class ConfigData's shared serializer.
 */
using System.Xml.Serialization;

using Calvetix.UniversalControl.GenericInterfaces;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.Action;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class GenericIF : RCGenericIFBase<ConfigData>
    {
        private ClearErrorActionItem _actionItem_ClearError;
        private ConnectActionItem _actionItem_Connect;
        private DisconnectActionItem _actionItem_Disconnect;
        private AboutUIUItem _aboutItem;

        public GenericIF()
        {
        }

        public GenericIF(bool isInternalUse) :
            base(isInternalUse)
        {
        }

        protected override void OnConfigDataChanged()
        {
            // Clearing first means that switching ConnectActionEnabled off drops the connect and
            // disconnect items on the next change. Entries are keyed by ID, so re-adding a reused
            // item overwrites rather than duplicates it.
            _genericItemDict.Clear();

            if (_actionItem_ClearError == null)
                _actionItem_ClearError = new ClearErrorActionItem();
            _genericItemDict[_actionItem_ClearError.ID] = _actionItem_ClearError;

            // This item is built only once, with whatever _configData holds on the first call.
            // Later calls reuse it and do not hand it the new data.
            if (_aboutItem == null)
                _aboutItem = new AboutUIUItem(_configData, _isInternalUse);
            _genericItemDict[_aboutItem.ID] = _aboutItem;

            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (_actionItem_Connect == null)
                    _actionItem_Connect = new ConnectActionItem();
                if (_actionItem_Disconnect == null)
                    _actionItem_Disconnect = new DisconnectActionItem();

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
