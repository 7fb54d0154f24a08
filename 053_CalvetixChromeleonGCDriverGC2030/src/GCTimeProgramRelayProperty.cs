/*
 * Exposes one relay of a time program as a writable Chromeleon integer property with the values 0
 * and 1. The constructor creates the symbol only for allowed relays. Relays 91 and 92 are always
 * allowed. Any other relay is allowed only when the generic interface holds an item named
 * "Relay_Event{n}". Relays 91 to 94 name their values NC/NO, and the rest name them Off/On.
 * Preflight writes are forwarded to a logging action, and when the relay is skipped, IsValid
 * reports false.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    // Chromeleonのプロパティを表現するクラス
    public class GCTimeProgramRelayProperty : Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMProperty, Calvetix.ChromeleonGCDriver.CMDriverProperty.ICMSymbol
    {
        // 常に存在するSP系リレーの番号
        private const int SpRelayNo = 91;
        private const int CoolSpRelayNo = 92;
        // NO/NC表示となるその他のリレーの番号
        private const int ExtraNoncRelayNo1 = 93;
        private const int ExtraNoncRelayNo2 = 94;

        private Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId _id;                  // プロパティを識別するID
        private Dionex.Chromeleon.Symbols.IIntProperty _property;                               // プロパティのシンボル
        private Calvetix.ChromeleonGCDriver.CMDriverProperty.ISetPropertyAction _priflightSetAction;   // SetProertyイベントが発生した時に起きるメソッド(ISetPropertyActionを実装したクラスを格納)
        
        /// <summary>
        /// プロパティを識別するID
        /// </summary>
        public CMDriverProperty.CMPropertyId ID
        {
            get
            {
                return _id;
            }
        }

        // プロパティのシンボル( ICMSymbolから継承)
        public Dionex.Chromeleon.Symbols.ISymbol Symbol
        {
            get
            {
                return _property;
            }
        }

        // 概要:
        //     プロパティが有効かどうかを返します。
        //Returns:
        //プロパティが有効かどうを示す値を返します。
        public bool IsValid()
        {
            // Both fields stay null when the constructor returns early for a skipped relay, so
            // this is the check to make before using ID or Symbol.
            return (null != _property) && (null != _id);
        }

        // ctor
        public GCTimeProgramRelayProperty(Calvetix.ChromeleonGCDriver.AbstructConfig.UCIFUniqueID ifID, string logicalID, Dionex.Chromeleon.DDK.IDDK ddkIF, Dionex.Chromeleon.Symbols.IDevice device, Calvetix.UniversalControl.GenericInterfaces.IUCGenericIF genericIF, string ddkKeyFormat, int relayNo, Calvetix.ChromeleonGCDriver.CMDriverDevice.LoggingAndSystemAudit logger)
        {
            // The relay number fills the format's placeholder, so a format of "Relay{0}" with
            // relay 93 yields the key "Relay93", which serves as both the ID key and the symbol
            // name.
            var ddkKey = String.Format(ddkKeyFormat, relayNo);
            
            // GenericIFが持つリレーイベントIF情報と異なる場合は取得しない
            if(!IsEnabledRelayProperty(genericIF, relayNo)){
                // Returning here leaves _id, _property and the preflight action unset, and no
                // symbol is created on the device.
                return;
            }

            // 値の型(0～1)の作成
            Dionex.Chromeleon.Symbols.ITypeInt intType = ddkIF.CreateInt(0, 1);
            // The named values are attached to the type before the property is created from it, so
            // the property shows names rather than bare 0/1.
            AddNamedValue(intType, relayNo);

            // Idの作成
            _id = new Calvetix.ChromeleonGCDriver.CMDriverProperty.CMPropertyId(ifID, logicalID, true, false, true, ddkKey, String.Empty);

            // プロパティのシンボルの生成
            //  プロパティのヘルプを取得
            Calvetix.ChromeleonGCDriver.GC2030.Property.PropertyHelpList propHelp = new Property.PropertyHelpList(ifID);
            // The help text is looked up by the ID, so the ID has to be built first.
            var helpText = propHelp.Get(_id);
            //  プロパティのシンボルを生成
            _property = device.CreateProperty(ddkKey, helpText, intType);

            _property.Writeable = true;
            // Starts the property at 0, which shows as Off, or NC for relays 91 to 94.
            _property.Update(0);

            // プロパティが値を変更した時のイベントを登録(OnPreflightSetProperty)
            _property.OnPreflightSetProperty += this._property_OnPreflightSetProperty;
            // The handler is subscribed before this action is set, but it skips a null action, so
            // an early preflight event is simply ignored.
            SetOnSetAction(new Calvetix.ChromeleonGCDriver.CMDriverProperty.PreflightSetMethodPropertyAction(logger));
        }

        // OnSetPropertyイベントで呼び出すメソッドを設定
        private void SetOnSetAction(Calvetix.ChromeleonGCDriver.CMDriverProperty.ISetPropertyAction preflightSetAction)
        {
            _priflightSetAction = preflightSetAction;
        }

        // プロパティの値を変更した時に起動するメソッド
        private void _property_OnPreflightSetProperty(Dionex.Chromeleon.Symbols.SetPropertyEventArgs args)
        {
            if (null != _priflightSetAction)
            {
                _priflightSetAction.Execute(args);
            }
        }
        
        private bool IsEnabledRelayProperty(Calvetix.UniversalControl.GenericInterfaces.IUCGenericIF genericIF, int relayNo){
            // SP系のリレーは存在
            // Event系のリレーはGenericIFで存在を持っていない場合は取得しない
            if(relayNo == SpRelayNo || relayNo == CoolSpRelayNo){
                return true;
            }
            
            // Relays 93 and 94 also pass through this lookup, so they can be skipped even though
            // they use NO/NC naming; for example, relay 5 looks up "Relay_Event5".
            string itemName = String.Format("Relay_Event{0}", relayNo);
            Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase item;
            genericIF.GetItem(itemName, out item);
            // A missing item comes back as null through the out parameter.
            if(item == null){
                return false;
            }
            return true;
        }
        
        private void AddNamedValue(Dionex.Chromeleon.Symbols.ITypeInt intType, int relayNo){
            string offName;
            string onName;
            // Value 0 maps to NC or Off, and value 1 maps to NO or On.
            if(IsNONC(relayNo)){
                offName = PropertyResource.NC;
                onName = PropertyResource.NO;
            }
            else {
                offName = PropertyResource.Off;
                onName = PropertyResource.On;
            }
            intType.AddNamedValue(offName, 0);
            intType.AddNamedValue(onName, 1);
        }
        
        private bool IsNONC(int relayNo){
            if(relayNo == SpRelayNo 
                || relayNo == CoolSpRelayNo
                || relayNo == ExtraNoncRelayNo1
                || relayNo == ExtraNoncRelayNo2){
                return true;
            }
            return false;
        }
        
        // Pending監視が必要か？
        public bool NeedMonitoring()
        {
            // Always returns false, so this property never asks for pending monitoring, and Update
            // does nothing.
            return false;
        }

        // 定周期処理
        public void Update()
        {
        }

    }
}
