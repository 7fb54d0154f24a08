/*
 * Exposes one GC relay as a writable Chromeleon integer property named RelayN_State, with values 0
 * and 1. The constructor builds the property and its named values, a preflight action, a set
 * action bound to the generic item Relay_EventN, and an updater that copies the generic status
 * value GCSystemStatus_RelayN into the property. Initialize must run before Update does any work.
 * Writes from Chromeleon go first to the preflight action and then to the relay switch action.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property {
    /// <summary>
    /// リレープロパティ
    /// </summary>
    public class GCRelayProperty : ICMProperty, ICMSymbolUseControl {


        #region property
        private CMPropertyId _id;
        /// <summary>
        /// プロパティ毎に割り当てるIDです。
        /// </summary>
        public CMPropertyId ID { get { return _id; } }

        private bool _isInitialized;
        private IIntProperty _property;
        /// <summary>
        /// DDK-Info/Chromeleon.DDK.IDDK.Symbols/ISymbol
        /// </summary>
        public ISymbol Symbol { get { return _property; } }

        /* updater */
        private ChangeIDStatusUpdater<IIntProperty> _updater;       // UC.GENERIC 値 -> Chromeleon処理
        private DirectControlSetAction _relaySwitchAction;
        private DirectControlPreflightSetAction _priflightSetAction;

        /* logging and audit */
        private LoggingAndSystemAudit _loggingAndAudit;

        /// <summary>
        /// 初期化の結果、有効な状態になっているかどうかについて返します。
        /// </summary>
        /// <returns></returns>
        public bool IsValid() {
            // False when the constructor returned early because the generic item was missing,
            // since then the action, the property and the updater are never created.
            return (null != _relaySwitchAction) && (null != _property) && (null != _updater);
        }


        #endregion

        #region Method

        /// <summary>
        /// コンストラクトを行います。
        /// </summary>
        public GCRelayProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF, IDevice device, IUCGenericIF genericIF, DriverLogger logger, int relayNo) {

            var helpList = new PropertyHelpList(ifID);


            // リレー状態プロパティのID
            var name = string.Format("Relay{0}_State", relayNo);
            // For relayNo 3 the name is Relay3_State, and the same name is used for the help
            // entry, the Chromeleon property and the updater's target value ID.
            _id = new CMPropertyId(ifID, logicalID, false, false, false, name, string.Empty);
            _loggingAndAudit = new LoggingAndSystemAudit(logger, device);

            // preflight
            _priflightSetAction = new DirectControlPreflightSetAction(_id, _loggingAndAudit);

            // リレースイッチアクション
            IUCGenericItemBase GetRelayEvent;
            genericIF.GetItem(string.Format("Relay_Event{0}", relayNo), out GetRelayEvent);
            // A missing generic item stops construction here, so no property is created on the
            // device and IsValid reports false.
            if (null == GetRelayEvent) return;
            // If the item is not an action, the as cast leaves relayEvent null, and that null is
            // still passed to the set action.
            IUCGenericItemAction relayEvent = GetRelayEvent as IUCGenericItemAction;
            _relaySwitchAction = new DirectControlSetAction(ifID, relayEvent, _loggingAndAudit);



            /* リレー状態 type の定義 */
            var type = ddkIF.CreateInt(0, 1);
            // The 0 to 1 range of the type matches the two named values added here.
            AddRelayNamedValue(type, relayNo);


            /* プロパティの作成 */
            _property = device.CreateProperty(name, helpList.Get(_id), type);
            _property.Writeable = true;
            // Shows 0 until the first status update or write arrives.
            _property.Update(0);
            _property.OnPreflightSetProperty += _property_OnPreflightSetProperty;
            _property.OnSetProperty += _property_OnSetProperty;


            /* updater */
            var ucValId = new UCValueId(ifID, string.Format("GCSystemStatus_Relay{0}", relayNo), new List<string>(), logicalID);
            // Pairs the device status value GCSystemStatus_RelayN with this property, so the
            // updater can carry the value across.
            var cmValId = new PropertyValueId(EPropertyValueType.Initial, ifID, name, string.Empty, logicalID);
            _updater = new ChangeIDStatusUpdater<IIntProperty>(ucValId, cmValId);

        }

        private void AddRelayNamedValue(ITypeInt intType, int relayNo) {
            // Relays 91 to 94 label 0 as NC and 1 as NO, and every other relay uses Off and On;
            // for example, relay 92 shows NC/NO and relay 5 shows Off/On.
            var nameOFF = IsNONC(relayNo) ? PropertyResource.NC : PropertyResource.Off;
            var nameON  = IsNONC(relayNo) ? PropertyResource.NO : PropertyResource.On;

            intType.AddNamedValue(nameOFF, 0);
            intType.AddNamedValue(nameON, 1);

        }

        /// <summary>
        /// True only for relay numbers 91, 92, 93 and 94.
        /// </summary>
        private bool IsNONC(int relayNo) {
            if(relayNo == 91 ||
                relayNo == 92 ||
                relayNo == 93 ||
                relayNo == 94) { return true; }
            return false;
        }


        /// <summary>
        /// IF の初期化を行います。
        /// DDK側のInitialize処理の最後から呼ばれます。
        /// </summary>
        /// <param name="controlIFList">コントロールIF</param>
        /// <param name="controlState">コントロール状態</param>
        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState) {
            // 各種コントロール アクションの初期化設定
            // updater
            _updater.Initialize(_property, controlIFList, controlState);
            _relaySwitchAction.Initialize(controlIFList, controlState);
            _priflightSetAction.Initialize(controlIFList, controlState);
            // Set last, so Update stays idle until the updater and both actions have been
            // initialized with the same control list and state.
            _isInitialized = true;
        }



        /// <summary>
        /// インスタンスに対してInitialize()が実行されているかどうかを取得します。
        /// </summary>
        public bool IsInitialized() {
            return _isInitialized;
        }



        public bool NeedMonitoring() {
            return true;
        }

        public void Update() {

            // Skipped until Initialize has run, because before then the updater has not been given
            // the property or the control interfaces.
            if (!IsInitialized()) return;

            // Monitoring 情報更新削除 
            _updater.Update();

        }


        /// <summary>
        /// Runs during Chromeleon's preflight check of a write to this property.
        /// </summary>
        private void _property_OnPreflightSetProperty(SetPropertyEventArgs args) {
            if (null != _priflightSetAction) {
                _priflightSetAction.Execute(args);
            }
        }

        private void _property_OnSetProperty(SetPropertyEventArgs args) {

            // The write is handed to the relay action as is; unlike the GC system property, this
            // handler does not call Update on the property itself.
            _relaySwitchAction.Execute(args);

        }


        #endregion

    }

}
