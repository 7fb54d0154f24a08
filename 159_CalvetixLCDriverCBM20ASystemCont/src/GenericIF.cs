/*
 * Rebuilds the set of generic actions and UI items offered for the system controller each time the
 * configuration changes. Every item is created at most once and kept in a field, while the
 * dictionary is cleared and refilled, so the items offered always follow the current
 * configuration. Clear error, activation on and off, LC stop and the system-check UI item are
 * always present. Oven and pump actions depend on the configuration attributes, and system check
 * and connect/disconnect depend on global optional settings. Auto-purge appears when an
 * autosampler or either RID is installed.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using CbmGenericIF = Calvetix.LCDriver.DataHelper.UCGenericIFBase<Calvetix.LCDriver.CBM20A.SystemController.ConfigData>;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    public class GenericIF : CbmGenericIF
    {
        #region Field 

        /// <summary>
        /// Cached items, created on first use in OnConfigDataChanged and reused on every later
        /// rebuild.
        /// </summary>
        private Action.ClearErrorActionItem  _actionItem_ClearError;
        private Action.ActOnActionItem        _actionItem_ActOn;
        private Action.ActOffActionItem       _actionItem_ActOff;
        private Action.LCStopActionItem       _actionItem_LCSTop;
        private Action.OvenOnActionItem       _actionItem_OvenOn;
        private Action.OvenOffActionItem      _actionItem_OvenOff;
        private Action.PumpOnActionItem       _actionItem_PumpOn;
        private Action.PumpOffActionItem      _actionItem_PumpOff;
        private Action.ConnectActionItem      _actionItem_Connect;
        private Action.DisconnectActionItem   _actionItem_Disconnect;
        private Action.DoSystemCheckActionItem _actionItem_DoSystemCheck;
        private Action.CancelSystemCheckActionItem _actionItem_CancelSystemCheck;

        private Action.SystemCheckUIItem _systemCheckItem;
        private Action.AutoPurgeUIItem _autoPurgeItem;
        #endregion 

        #region Public Method 

        public GenericIF()
        { }

        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {}

        public GenericIF(bool isInternalUse, string systemType)
            : base(isInternalUse, systemType)
        { }
               
        #endregion 

        #region Protected Method
       

        protected override void OnConfigDataChanged()
        {

            // Cleared first, so items whose conditions no longer hold drop out of the offered set.
            _genericItemDict.Clear();

            #region CLEARERROE

            if (_actionItem_ClearError == null)
            {
                _actionItem_ClearError = new Action.ClearErrorActionItem();
            }
            // Keyed by the item's own ID, so an item with the same ID replaces the earlier entry
            // instead of duplicating it.
            _genericItemDict[_actionItem_ClearError.ID] = _actionItem_ClearError;
            
            #endregion 

            #region ACTON/OFF 

            if (_actionItem_ActOn == null)
            {
                _actionItem_ActOn = new Action.ActOnActionItem();
            }

            if (_actionItem_ActOff == null)
            {
                _actionItem_ActOff = new Action.ActOffActionItem();
            }

            _genericItemDict[_actionItem_ActOn.ID] = _actionItem_ActOn;
            _genericItemDict[_actionItem_ActOff.ID] = _actionItem_ActOff;
            
            #endregion 

            #region LCSTOP

            if (_actionItem_LCSTop == null)
            {
                _actionItem_LCSTop = new Action.LCStopActionItem();
            }
            _genericItemDict[_actionItem_LCSTop.ID] = _actionItem_LCSTop;

            #endregion 

            // The oven actions are offered only when the configuration reports an oven; otherwise
            // they stay cached but unlisted.
            if (_configData.Attribute_ContainOven)
            {
                #region OVENON/OVENOF

                if (_actionItem_OvenOn == null)
                {
                    _actionItem_OvenOn = new Action.OvenOnActionItem();
                }

                if (_actionItem_OvenOff == null)
                {
                    _actionItem_OvenOff = new Action.OvenOffActionItem();
                }


                _genericItemDict[_actionItem_OvenOn.ID] = _actionItem_OvenOn;
                _genericItemDict[_actionItem_OvenOff.ID] = _actionItem_OvenOff;

                #endregion 
            }

            // The pump actions follow the same rule as the oven actions, keyed to
            // Attribute_ContainPump.
            if (_configData.Attribute_ContainPump)
            {
                #region PUMPON/PUMPOFF        
                if (_actionItem_PumpOn == null)
                {
                    _actionItem_PumpOn = new Action.PumpOnActionItem();
                }

                if (_actionItem_PumpOff == null)
                {
                    _actionItem_PumpOff = new Action.PumpOffActionItem();
                }


                _genericItemDict[_actionItem_PumpOn.ID] = _actionItem_PumpOn;
                _genericItemDict[_actionItem_PumpOff.ID] = _actionItem_PumpOff;

                #endregion 
            }

            // Controlled by a global optional setting rather than by this configuration.
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
            {
                #region SystemCheck 
                if (_actionItem_DoSystemCheck == null)
                {
                    _actionItem_DoSystemCheck = new global::Calvetix.LCDriver.CBM20A.SystemController.Action.DoSystemCheckActionItem();
                }

                if (_actionItem_CancelSystemCheck == null)
                {
                    _actionItem_CancelSystemCheck = new global::Calvetix.LCDriver.CBM20A.SystemController.Action.CancelSystemCheckActionItem();
                }

                _genericItemDict[_actionItem_DoSystemCheck.ID] = _actionItem_DoSystemCheck;
                _genericItemDict[_actionItem_CancelSystemCheck.ID] = _actionItem_CancelSystemCheck;
                #endregion 
            }

            #region Connect/Disconnect 


            // Connect and disconnect are likewise controlled by a global setting.
            if (OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (_actionItem_Connect == null)
                {
                    _actionItem_Connect = new Action.ConnectActionItem();
                }

                if (_actionItem_Disconnect == null)
                {
                    _actionItem_Disconnect = new Action.DisconnectActionItem();
                }

                _genericItemDict[_actionItem_Connect.ID] = _actionItem_Connect;
                _genericItemDict[_actionItem_Disconnect.ID] = _actionItem_Disconnect;
            }
            #endregion 

            // （ユーザビリティ改善）system_check_and_auto_purge_check
            if (_systemCheckItem == null)
            {
                // The item is bound to the ConfigData and system type current at creation. Later
                // rebuilds reuse it and do not pass it a newer ConfigData object or system type.
                _systemCheckItem = new global::Calvetix.LCDriver.CBM20A.SystemController.Action.SystemCheckUIItem(_configData);
                _systemCheckItem.SetSystemType(_systemType);
            }
            _genericItemDict[_systemCheckItem.ID] = _systemCheckItem;

            // Offered when there is an autosampler or either RID detector. InstalledDevice must
            // not be null here, because its flags are read directly.
            if (_configData.Attribute_ContainAutosampler ||
                _configData.InstalledDevice.RidA_Installed ||
                _configData.InstalledDevice.RidB_Installed)
            {
                if (_autoPurgeItem == null)
                {
                    _autoPurgeItem = new global::Calvetix.LCDriver.CBM20A.SystemController.Action.AutoPurgeUIItem(_configData);
                    _autoPurgeItem.SetSystemType(_systemType);
                }
                _genericItemDict[_autoPurgeItem.ID] = _autoPurgeItem;

            }

        }


        #endregion 

        /// <summary>
        /// Same shared ConfigData serializer that ConfigIF uses.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
