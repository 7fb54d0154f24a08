/*
 * Builds the items the universal control sees, five action pairs, a clear-error action, a stop
 * action and two UI items, and keeps them in the base class's _genericItemDict keyed by each
 * item's ID. The dictionary is rebuilt from scratch by OnConfigDataChanged, while the fields hold
 * each item so that it is created only once and the same instance is registered again on every
 * later call. Connect/disconnect and do/cancel system-check actions are added only when their
 * OptionalSettings flags are on at that moment. The system-check and auto-purge UI items are
 * always added and take the configuration data and system type current when they are first built.
 * GetConfigDataSerializer hands the base the shared serializer of ConfigData.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Action;
using Calvetix.LCDriver.LC2030.SystemController.Serializers.GetCBMNameResponse;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;

namespace Calvetix.LCDriver.LC2030.SystemController
{
    /// <summary>
    /// ユニバーサル UI用 Genericインターフェース 用クラス
    /// </summary>
    public class GenericIF : UCGenericIFBase<ConfigData>
    {
        /*---------------*
         * Member fields *
         *---------------*/
        #region member
        // ユーザー操作用
        private ClearErrorActionItem _actionItem_ClearError;
        /// <summary>
        /// Every item field follows one rule: it is null until the first OnConfigDataChanged call
        /// that reaches its block, and from then on it keeps that instance for every later reload.
        /// </summary>
        private ActOnActionItem _actionItem_ActOn;
        private ActOffActionItem _actionItem_ActOff;
        private LCStopActionItem _actionItem_LCSTop;
        private PumpOnActionItem _actionItem_PumpOn;
        private PumpOffActionItem _actionItem_PumpOff;
        private OvenOnActionItem _actionItem_OvenOn;
        private OvenOffActionItem _actionItem_OvenOff;
        private ConnectActionItem _actionItem_Connect;
        private DisconnectActionItem _actionItem_Disconnect;
        private InstrumentOnActionItem _actionItem_PowerOn;
        private InstrumentOffActionItem _actionItem_PowerOff;
        private DoSystemCheckActionItem _actionItem_DoSystemCheck;
        private CancelSystemCheckActionItem _actionItem_CancelSystemCheck;
        /// <summary>
        /// Unlike the action items, these two are built from _configData and _systemType, so their
        /// state comes from the first load that created them.
        /// </summary>
        private SystemCheckUIItem _systemCheckItem;
        private AutoPurgeUIItem _autoPurgeItem;
        #endregion member

        /*--------------*
         * Constructors *
         *--------------*/
        #region constructors
        public GenericIF()
            : base()
        {
        }

        /// <summary>
        /// isInternalUse is only passed to the base constructor; nothing in this class reads it.
        /// </summary>
        public GenericIF(bool isInternalUse)
            : base(isInternalUse)
        {
        }

        public GenericIF(bool isInternalUse, string systemType)
            : base(isInternalUse, systemType)
        {

        }
        #endregion constructors

        /*-------------------*
         * Private functions *
         *-------------------*/
        #region private method
        /// <summary>
        /// 設定ファイルがロードされたタイミングで呼ばれる
        /// この関数内でActionなどの生成を行う
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Clearing first means that an item whose flag has since been turned off drops out of
            // the dictionary, even though its field still holds the instance for later reuse.
            _genericItemDict.Clear();
            // Actionコマンド初期化
            if (_actionItem_ClearError == null)
            {
                _actionItem_ClearError = new ClearErrorActionItem();
            }
            // Assignment by indexer rather than Add means two items with the same ID do not throw;
            // the one registered later replaces the earlier entry.
            _genericItemDict[this._actionItem_ClearError.ID] = this._actionItem_ClearError;

            if (_actionItem_ActOn == null)
            {
                _actionItem_ActOn = new ActOnActionItem();
            }
            if (_actionItem_ActOff == null)
            {
                _actionItem_ActOff = new ActOffActionItem();
            }
            _genericItemDict[this._actionItem_ActOn.ID] = this._actionItem_ActOn;
            _genericItemDict[this._actionItem_ActOff.ID] = this._actionItem_ActOff;

            if (_actionItem_LCSTop == null)
            {
                _actionItem_LCSTop = new LCStopActionItem();
            }
            _genericItemDict[this._actionItem_LCSTop.ID] = this._actionItem_LCSTop;

            if (_actionItem_PumpOn == null)
            {
                _actionItem_PumpOn = new PumpOnActionItem();
            }
            if (_actionItem_PumpOff == null)
            {
                _actionItem_PumpOff = new PumpOffActionItem();
            }
            _genericItemDict[this._actionItem_PumpOn.ID] = this._actionItem_PumpOn;
            _genericItemDict[this._actionItem_PumpOff.ID] = this._actionItem_PumpOff;

            if (_actionItem_OvenOn == null)
            {
                _actionItem_OvenOn = new OvenOnActionItem();
            }
            if (_actionItem_OvenOff == null)
            {
                _actionItem_OvenOff = new OvenOffActionItem();
            }
            _genericItemDict[this._actionItem_OvenOn.ID] = this._actionItem_OvenOn;
            _genericItemDict[this._actionItem_OvenOff.ID] = this._actionItem_OvenOff;

            // Connection Action のみ表示するモデルの場合
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.ConnectActionEnabled)
            {
                if (_actionItem_Connect == null)
                {
                    _actionItem_Connect = new ConnectActionItem();
                }
                if (_actionItem_Disconnect == null)
                {
                    _actionItem_Disconnect = new DisconnectActionItem();
                }
                _genericItemDict[this._actionItem_Connect.ID] = this._actionItem_Connect;
                _genericItemDict[this._actionItem_Disconnect.ID] = this._actionItem_Disconnect;
            }

            if (_actionItem_PowerOn == null)
            {
                _actionItem_PowerOn = new InstrumentOnActionItem();
            }
            if (_actionItem_PowerOff == null)
            {
                _actionItem_PowerOff = new InstrumentOffActionItem();
            }
            _genericItemDict[this._actionItem_PowerOn.ID] = this._actionItem_PowerOn;
            _genericItemDict[this._actionItem_PowerOff.ID] = this._actionItem_PowerOff;

            // Do and cancel system check are created and registered together, so either both are
            // present or neither is.
            if (Calvetix.LCDriver.CommonData.OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
            {
                if (this._actionItem_DoSystemCheck == null)
                {
                    this._actionItem_DoSystemCheck = new DoSystemCheckActionItem();
                }
                if (this._actionItem_CancelSystemCheck == null)
                {
                    this._actionItem_CancelSystemCheck = new CancelSystemCheckActionItem();
                }
                this._genericItemDict[this._actionItem_DoSystemCheck.ID] = this._actionItem_DoSystemCheck;
                this._genericItemDict[this._actionItem_CancelSystemCheck.ID] = this._actionItem_CancelSystemCheck;
            }
            // Registered on every call regardless of the optional flags; only the first call
            // builds it.
            if (this._systemCheckItem == null)
            {
                this._systemCheckItem = new SystemCheckUIItem(this._configData);
                // The system type is set only at creation, so a reload does not pass a changed
                // _systemType to the existing item.
                this._systemCheckItem.SetSystemType(this._systemType);
            }
            this._genericItemDict[this._systemCheckItem.ID] = this._systemCheckItem;
            // Same pattern as the system-check item: built once with the config data and system
            // type current at that time, and re-registered on every call.
            if (this._autoPurgeItem == null)
            {
                this._autoPurgeItem = new AutoPurgeUIItem(this._configData);
                this._autoPurgeItem.SetSystemType(this._systemType);
            }
            this._genericItemDict[this._autoPurgeItem.ID] = this._autoPurgeItem;
        }
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Returns the one static serializer that ConfigData exposes rather than building a new
            // one for each call.
            return ConfigData.Serializer;
        }
        #endregion
    }
}
