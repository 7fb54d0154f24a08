/*
 * Exposes the GC system on/off state as a writable Chromeleon integer property named GC_System,
 * with Off as 0 and On as 1. A write from Chromeleon passes through the preflight action, updates
 * the property, and then sends either the SystemOn or the SystemOff generic command, depending on
 * the new value. The updater carries the generic status value GCSystemStatus_SystemOn back into
 * the same property. Initialize must run before Update does any work.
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
    /// GCシステム プロパティ
    /// </summary>
    public class GCSystemProperty : ICMProperty, ICMSymbolUseControl {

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
        private DirectControlSetAction _systemOnAction;
        private DirectControlSetAction _systemOffAction;
        private DirectControlPreflightSetAction _priflightSetAction;

        /* logging and audit */
        private LoggingAndSystemAudit _loggingAndAudit;

        #endregion

        #region Method

        /// <summary>
        /// コンストラクトを行います。
        /// </summary>
        public GCSystemProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF, IDevice device, IUCGenericIF genericIF, DriverLogger logger) {

            var helpList = new PropertyHelpList(ifID);

            /* type定義 */
            var type = ddkIF.CreateInt(0, 1);
            // The 0 to 1 range, with Off for 0 and On for 1, matches the greater-than-zero test in
            // the set handler.
            type.AddNamedValue(PropertyResource.Off, 0);
            type.AddNamedValue(PropertyResource.On, 1);

            var name = "GC_System";
            // The same name is reused for the help entry, the Chromeleon property and the
            // updater's target value ID.
            _id = new CMPropertyId(ifID, logicalID, false, false, false, name, string.Empty);

            _loggingAndAudit = new LoggingAndSystemAudit(logger, device);

            /* プロパティの作成 */
            _property = device.CreateProperty(name, helpList.Get(_id), type);
            _property.Writeable = true;
            // Shows Off until the first status update or write arrives.
            _property.Update(0);
            _property.OnPreflightSetProperty += _property_OnPreflightSetProperty;
            _property.OnSetProperty += _property_OnSetProperty;

            IUCGenericItemBase getItem;
            genericIF.GetItem("SystemOn", out getItem);
            // If the returned item is not an action, the as cast leaves systemOn null, and that
            // null is passed to the action as is; SystemOff below is handled the same way.
            IUCGenericItemAction systemOn = getItem as IUCGenericItemAction;
            _systemOnAction = new DirectControlSetAction(ifID, systemOn,  _loggingAndAudit);

            IUCGenericItemBase getItemOff;
            genericIF.GetItem("SystemOff", out getItemOff);
            IUCGenericItemAction systemOff = getItemOff as IUCGenericItemAction;
            _systemOffAction = new DirectControlSetAction(ifID, systemOff, _loggingAndAudit);

            // preflight
            _priflightSetAction = new DirectControlPreflightSetAction(_id, _loggingAndAudit);

            /* updater */
            var ucValId = new UCValueId(ifID, "GCSystemStatus_SystemOn", 
                                        new List<string>(), logicalID);
            var cmValId = new PropertyValueId(EPropertyValueType.Initial, ifID, name, string.Empty, logicalID);
            _updater = new ChangeIDStatusUpdater<IIntProperty>(ucValId, cmValId);

        }

        /// <summary>
        /// IF の初期化を行います。
        /// DDK側のInitialize処理の最後から呼ばれます。
        /// </summary>
        /// <param name="controlIFList">コントロールIF</param>
        /// <param name="controlState">コントロール状態</param>
        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState) {
            // 各種コントロール アクションの初期化設定
            _updater.Initialize(_property, controlIFList, controlState);
            _systemOffAction.Initialize(controlIFList, controlState);
            _systemOnAction.Initialize(controlIFList, controlState);
            _priflightSetAction.Initialize(controlIFList, controlState);
            // Set last, so Update does nothing until the updater and all three actions have been
            // initialized.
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

            // event argumentの cast
            var eventArgs = args as SetIntPropertyEventArgs;
            var property = args.Property as IIntProperty;
            // Writes that are not integer events, or not on an integer property, are ignored;
            // otherwise the property takes the new value before either command is sent.
            if (null == eventArgs || null == property) return;
            // prpertyの値を更新
            property.Update(eventArgs.NewValue);

            // set
            bool systemOn = 0 < eventArgs.NewValue.Value;

            // systemOn の場合
            if (systemOn && null != _systemOnAction) {
                // Any positive value counts as on, so NewValue 1 sends SystemOn.
                _systemOnAction.ExecuteCommand(args);
            }
            // system off の場合
            if (!systemOn && null != _systemOffAction) {
                // A value of 0 or less, for example NewValue 0, sends SystemOff.
                _systemOffAction.ExecuteCommand(args);

            }

        }


        #endregion
    }
}
