/*
 * GenericIF fills the base class's _genericItemDict with controller action and UI items, and
 * rebuilds it each time the configuration data changes. Clear error, activate on and off, LC stop
 * and the system-check UI item are always registered. Oven, pump and auto-purge items depend on
 * ConfigData attributes, and the system-check actions and connect/disconnect depend on global
 * OptionalSettings flags. Item instances are cached in fields and reused, so a rebuild changes
 * only which of them the dictionary holds. GetCBMNameResponse is a serializable result type with
 * one shared XML serializer.
 */
using System;
using System.Xml;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.SystemController.Serializers.GetCBMNameResponse;
using Calvetix.BELRARO.CBM20A.SystemController.Action;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    public class GenericIF : RCGenericIFBase<ConfigData>
    {
        /// <summary>
        /// Each item is created the first time it is needed and then kept for the life of this
        /// object, so every rebuild registers the same instance again.
        /// </summary>
        private ClearErrorActionItem _actionItem_ClearError = null;
        private ActOnActionItem _actionItem_ActOn = null;
        private ActOffActionItem _actionItem_ActOff = null;
        private LCStopActionItem _actionItem_LCSTop = null;
        private OvenOnActionItem _actionItem_OvenOn = null;
        private OvenOffActionItem _actionItem_OvenOff = null;
        private PumpOnActionItem _actionItem_PumpOn = null;
        private PumpOffActionItem _actionItem_PumpOff = null;
        private ConnectActionItem _actionItem_Connect = null;
        private DisconnectActionItem _actionItem_Disconnect = null;
        private DoSystemCheckActionItem _actionItem_DoSystemCheck = null;
        private CancelSystemCheckActionItem _actionItem_CancelSystemCheck = null;
        /// <summary>
        /// The two UI items receive the ConfigData that is current when they are first created, and
        /// later rebuilds do not create them again.
        /// </summary>
        private SystemCheckUIItem _systemCheckItem = null;
        private AutoPurgeUIItem _autoPurgeItem = null;


        public GenericIF()
        {
        }

        public GenericIF(bool isInternalUse) : base(isInternalUse) 
        {
        }

        protected override void OnConfigDataChanged()
        {
            // Clearing first removes items for hardware that the new configuration no longer has,
            // for example the oven pair; the cached instances stay in their fields.
            _genericItemDict.Clear();

            ////clear error
            if (_actionItem_ClearError == null)
                _actionItem_ClearError = new ClearErrorActionItem();

            // Items are keyed by their own ID, so an item with a repeated ID replaces the earlier
            // entry.
            _genericItemDict[_actionItem_ClearError.ID] = _actionItem_ClearError;

            if (_actionItem_ActOn == null)
                _actionItem_ActOn = new ActOnActionItem();
          
            if (_actionItem_ActOff == null)
                _actionItem_ActOff = new ActOffActionItem();

            _genericItemDict[_actionItem_ActOn.ID] = _actionItem_ActOn;
            _genericItemDict[_actionItem_ActOff.ID] = _actionItem_ActOff;

            ////LCStop
            if (_actionItem_LCSTop == null)
                _actionItem_LCSTop = new LCStopActionItem();

            _genericItemDict[_actionItem_LCSTop.ID] = _actionItem_LCSTop;

            ////Oven : If possed
            if (_configData.Attribute_ContainOven)
            {
                // The oven on/off pair is registered only while the configuration reports an oven.
                if (_actionItem_OvenOn == null)
                    _actionItem_OvenOn = new OvenOnActionItem();

                if (_actionItem_OvenOff == null)
                    _actionItem_OvenOff = new OvenOffActionItem();

                _genericItemDict[_actionItem_OvenOn.ID] = _actionItem_OvenOn;
                _genericItemDict[_actionItem_OvenOff.ID] = _actionItem_OvenOff;
            }


            ////Pump : If possed
            if (_configData.Attribute_ContainPump)
            {
                // The pump on/off pair is registered only while the configuration reports a pump.
                if (_actionItem_PumpOn == null)
                    _actionItem_PumpOn = new PumpOnActionItem();

                if (_actionItem_PumpOff == null)
                    _actionItem_PumpOff = new PumpOffActionItem();

                _genericItemDict[_actionItem_PumpOn.ID] = _actionItem_PumpOn;
                _genericItemDict[_actionItem_PumpOff.ID] = _actionItem_PumpOff;
            }




            ////DoSystemCheck
            if (OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
            {
                // These two flags come from global OptionalSettings rather than from ConfigData,
                // so changing them takes effect only at the next rebuild.
                if (_actionItem_DoSystemCheck == null)
                    _actionItem_DoSystemCheck = new DoSystemCheckActionItem();

                if (_actionItem_CancelSystemCheck == null)
                    _actionItem_CancelSystemCheck = new CancelSystemCheckActionItem();

                _genericItemDict[_actionItem_DoSystemCheck.ID] = _actionItem_DoSystemCheck;
                _genericItemDict[_actionItem_CancelSystemCheck.ID] = _actionItem_CancelSystemCheck;
            }

            ////ConnectDisconnect
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (_actionItem_Connect == null)
                    _actionItem_Connect = new ConnectActionItem();

                if (_actionItem_Disconnect == null)
                    _actionItem_Disconnect = new DisconnectActionItem();

                _genericItemDict[_actionItem_Connect.ID] = _actionItem_Connect;
                _genericItemDict[_actionItem_Disconnect.ID] = _actionItem_Disconnect;
            }

            ////system check (UI) item
            if (_systemCheckItem == null)
                _systemCheckItem = new SystemCheckUIItem(_configData);

            // The system-check UI item is registered whatever the configuration says.
            _genericItemDict[_systemCheckItem.ID] = _systemCheckItem;

            ////auto purge (UI) item
            if (_configData.Attribute_ContainAutosampler)
            {
                // The auto-purge UI item is added only when the configuration includes an
                // autosampler.
                if (_autoPurgeItem == null)
                    _autoPurgeItem = new AutoPurgeUIItem(_configData);

                _genericItemDict[_autoPurgeItem.ID] = _autoPurgeItem;
            }

        }

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Returns ConfigData's shared serializer to the base class.
            return ConfigData.Serializer;
        }
    }


    [Serializable]
    public class GetCBMNameResponse
    {
        /// <summary>
        /// Created once in the static constructor and shared by every use through Serializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        ////constructor
        static GetCBMNameResponse()
        {
            _xmlSerializer = new GetCBMNameResponseSerializer();
        }

        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                return _xmlSerializer;
            }
        }

        /// <summary>
        /// Result holds the outcome data, and CBMName and PDAName hold the two returned name
        /// strings.
        /// </summary>
        public ResultData Result { get; set; }
        public string CBMName { get; set; }
        public string PDAName { get; set; }
    }
}
