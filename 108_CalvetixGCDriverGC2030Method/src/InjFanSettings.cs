/*
 * Holds the fan settings for one injection unit: an On flag and a Celsius temperature. The
 * constructor stores the injection ID and calls Initialize, which derives the child IDs from this
 * structure's ID. Initialize then makes On unavailable and gives Temp an AlwaysOnCondition instead
 * of one linked to On. UpdateByOtherID copies both values from another instance. CreateChanged
 * rebuilds with the stored ID and the current availability.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjFanSettings : StructDataBase<InjFanSettings>
    {
        /// <summary>
        /// For example, the injection ID "INJ1" gives the structure ID "INJ1_Fan".
        /// </summary>
        public static readonly string DATA_ID_FORMAT = "{0}_Fan";

        private string _injID = string.Empty;

        // 以下SetterはUIバインド用

        public BoolData On { get; private set; }
        public OnOffDoubleData Temp { get; private set; }

        /// <summary>
        /// Copies values into this instance's items and leaves their IDs and conditions untouched.
        /// </summary>
        internal void UpdateByOtherID(InjFanSettings injFanSettings)
        {
            this.On.UpdateByBoolValue(injFanSettings.On.GetBoolValue());
            this.Temp.UpdateByDoubleValue(injFanSettings.Temp.GetDoubleValue());
        }

        public InjFanSettings(string injID, bool available)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.InjFanSettings, available, false)
        {
            _injID = injID;

            this.Initialize();
        }

        // 更新値は複製していないクラスに保持させるため、本メソッド生成値はSetなしにしてValueCopy()する
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the current IsAvailable result, so the new copy keeps any later availability
            // change.
            return base.CreateChangedWithParams(value, new object[] { _injID, this.IsAvailable() });
        }

        // ※ 注意：　クラスの初期化は上記コンストラクタから呼び出せるようにしておくこと。責務を越えたinterfaceメソッドからのみで処理を呼び出す方法だと
        //           ファイル作成でのデフォルト値が取れないため、この初期化エントリーが必要
        private void Initialize()
        {
            GCZEnumResourceProvider enumResouce = new GCZEnumResourceProvider(); // ※リソースで区別できるように専用のリソースコレクションを渡すこと
            UnitStrings unit = new UnitStrings();

            EntryIDCreator injIDCreator = new EntryIDCreator(this.GetID());

            {
                // On is created off, with the structure's availability, and is then set
                // unavailable right away regardless of that availability.
                this.On = new BoolData(
                    injIDCreator.Create<BoolData>(() => On),
                    MethodResource.FanOn,
                    false,
                    this.IsAvailable(),
                    false,
                    MethodResource.InjFanModeOn,
                    MethodResource.InjFanModeOff);

                // 暫定処理 CheckType.Always判定が無いため必要
                this.On.SetAvailable(false);
            }

            // システム設定・温度単位は摂氏を固定のため、ラベル名称で指定可能
            {
                // Temp defaults to 50.0 °C and ranges from 0.0 to 100.0 in 0.1 steps. Its
                // condition does not depend on On.
                OnOffDoubleData dataTemp = new OnOffDoubleData(
                        injIDCreator.Create<OnOffDoubleData>(() => Temp),
                        MethodResource.FanTemp,
                        50.0,
                        unit.Get(UnitStrings.Eid.Unit_Celsius),
                        0.0,
                        100.0, // 摂氏温度固定
                        0.1,
                        this.IsAvailable(),
                        false,
                        new AlwaysOnCondition());

                this.Temp = dataTemp;
            }

        }

    }
}
