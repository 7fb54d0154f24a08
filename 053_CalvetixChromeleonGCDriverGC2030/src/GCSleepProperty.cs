/*
 * Exposes the GC sleep/wake state as a writable integer property named GC_Sleep, limited to 0 and
 * 1 with the named values Sleep and Wake. The constructor builds the property, hooks its preflight
 * and set events, wraps the generic-interface items PowerOn and PowerOff as the wake and sleep
 * actions, and prepares a status updater keyed to GCSystemStatus_PowerOn. Initialize must run
 * before Update has any effect, because it hands the property and control state to the updater and
 * actions. A write passes the preflight action first, then stores the new value and runs the sleep
 * action for 0 or the wake action for a positive value.
 */
using System;
using System.Collections.Generic;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    public class GCSleepProperty : ICMProperty, ICMSymbolUseControl,ICMSymbolInitialize
    {
        #region private memnber
        private CMPropertyId _id;                    //DDKには登録しない情報
        /// <summary>
        /// Set only by Initialize; Update does nothing while this is false.
        /// </summary>
        private Boolean _isInitialized;

        public CMPropertyId ID
        {
            get { return _id; }
        }

        /// <summary>
        /// The symbol returned by Symbol; the same object is handed to the updater in Initialize
        /// and rewritten by the set handler.
        /// </summary>
        private IIntProperty _property;
        private ChangeIDStatusUpdater<IIntProperty> _updater;
        private DirectControlSetAction _sleepAction;                      //Sleepにした場合のアクション（ある場合）
        private DirectControlSetAction _wakeupAction;                     //Wake-upにしたときのアクション
        private DirectControlPreflightSetAction _priflightSetAction;               //値を書き込む前のイベント
        private LoggingAndSystemAudit _loggingAndAudit;       //ざつようじったイベントロガーとAuditイベント送りだしオブジェクト

        #endregion

        #region ICMProperty メンバ

        public Dionex.Chromeleon.Symbols.ISymbol Symbol
        {
            get { return _property; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ifID"></param>
        /// <param name="logicalID"></param>
        /// <param name="device"></param>
        /// <param name="genericIF"></param>
        public GCSleepProperty(UCIFUniqueID ifID, string logicalID, IDDK ddkIF, IDevice device, IUCGenericIF genericIF, DriverLogger logger)
        {
            PropertyHelpList nameList = new PropertyHelpList(ifID);
            //プロバティをセット
            ITypeInt iTypeGCStaus = ddkIF.CreateInt(0, 1);
            // Value 0 is shown as Sleep and 1 as Wake; CreateInt(0, 1) bounds the range to these
            // two.
            iTypeGCStaus.AddNamedValue(PropertyResource.Sleep, 0);
            iTypeGCStaus.AddNamedValue(PropertyResource.Wake, 1);

            // The id must exist before the next lines, because the help text for the new property
            // is looked up through ID.
            _id = new CMPropertyId(ifID, logicalID, false, false, false, "GC_Sleep", string.Empty);
            _loggingAndAudit = new LoggingAndSystemAudit(logger, device);
            _property = device.CreateProperty("GC_Sleep", nameList.Get(ID), iTypeGCStaus);
            _property.Writeable = true;
            // Starts at 0, so the property reads Sleep until the updater supplies the device
            // state.
            _property.Update(0);
            //セットしたときの機能を登録

            _property.OnPreflightSetProperty += new SetPropertyEventHandler(_property_OnPreflightSetProperty);
            _property.OnSetProperty += new SetPropertyEventHandler(_property_OnSetProperty);

            //スタートStopアクションを登録
            IUCGenericItemBase upItem = null;
            // If the item is missing or is not an action, wakeUpAction is null and is still passed
            // to the wrapper; the same holds for PowerOff below.
            genericIF.GetItem("PowerOn", out upItem);
            IUCGenericItemAction wakeUpAction = upItem as IUCGenericItemAction;
            _wakeupAction = new DirectControlSetAction(ifID, wakeUpAction, _loggingAndAudit);

            IUCGenericItemBase downItem = null;
            genericIF.GetItem("PowerOff", out downItem);
            IUCGenericItemAction sleepAction = downItem as IUCGenericItemAction;
            _sleepAction = new DirectControlSetAction(ifID, sleepAction, _loggingAndAudit);

            //値が書き込まれるまえのアクションを登録
            _priflightSetAction = new DirectControlPreflightSetAction(_id, _loggingAndAudit);

            //ステータスアップデートの対象イベントを登録
            UCValueId ucID = new UCValueId(ifID, "GCSystemStatus_PowerOn", new List<string>(), logicalID);
            PropertyValueId valueID = new PropertyValueId(EPropertyValueType.Initial, ifID, "GC_Sleep", string.Empty,logicalID);
            _updater = new ChangeIDStatusUpdater<IIntProperty>(ucID,valueID);
        }
        #region ICMSymbolInitialze Member<C++に比べてちょっと変？>
        /// <summary>
        /// 初期化処理、デバイスがWriteできる状態になったことを確認してから起動できる
        /// </summary>
        /// <param name="controlIFList"></param>
        /// <param name="controlState"></param>
        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            // Each helper gets the same interface list and control state; the flag is set only
            // after all four have been initialized.
            _updater.Initialize(_property, controlIFList, controlState);
            _sleepAction.Initialize(controlIFList, controlState);
            _wakeupAction.Initialize(controlIFList, controlState);

            _priflightSetAction.Initialize(controlIFList, controlState);
            _isInitialized = true;
        }
        /// <summary>
        /// このシンボルが初期化されているかを返す
        /// </summary>
        /// <returns></returns>
        public bool IsInitialized()
        {
            return _isInitialized;
        }
        #endregion


        #region ICMSymbolUseControl メンバ
        /// <summary>
        /// Always true for this property.
        /// </summary>
        public bool NeedMonitoring()
        {
            return true;
        }

        public void Update()
        {
            // Before Initialize the updater has no property or control state, so nothing is
            // refreshed.
            if (!IsInitialized())
            {
                return;
            }
            _updater.Update();
        }

        #endregion
        #region EventHandler
        /// <summary>
        /// ステータスを書き込む直前のイベント、顕微可否を実知する
        /// </summary>
        /// <param name="args"></param>
        private void _property_OnPreflightSetProperty(SetPropertyEventArgs args)
        {
            // Lets the preflight action check the write using the id built in the constructor.
            if (_priflightSetAction != null)
            {
                _priflightSetAction.Execute(args);
            }
            return;
        }
        /// <summary>
        /// プロパティを書き込み時のイベント、数値に応じてインスタンスのStartStopイベントを実行する
        /// </summary>
        /// <param name="args"></param>
        private void _property_OnSetProperty(SetPropertyEventArgs args)
        {
            // Both int event arguments and an int property are required; anything else leaves the
            // property unchanged and sends no command.
            var intArgs = args as SetIntPropertyEventArgs;
            IIntProperty startProperty = args.Property as IIntProperty;
            if (intArgs == null || startProperty == null)
            {
                return;      //ここに入ることがあるかどうか
            }
            //新しい値を書き込み
            startProperty.Update(intArgs.NewValue);

            //新しい値に応じて起動
            bool turnOn = (0 < intArgs.NewValue.Value);
            // Example: writing 1 (Wake) makes turnOn true and runs only the wake action; writing 0
            // (Sleep) runs only the sleep action. The value is stored before either command runs.
            if ((!turnOn) && (_sleepAction != null))
            {
                _sleepAction.ExecuteCommand(args);
            }
            if (turnOn && (_wakeupAction != null))
            {
                _wakeupAction.ExecuteCommand(args);
            }
        }
        #endregion
    }
}
