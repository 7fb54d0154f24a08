/*
 * Holds the carrier gas saver settings for one injection unit. These are a Mode switch (On or Off,
 * default Off), a split ratio, and a time. The split ratio and time share one condition that
 * switches them on only while Mode is On. The constructor stores the injection ID and calls
 * Initialize, which derives every child item's ID from this structure's own ID. UpdateByOtherID
 * copies the three values from another instance into this instance's existing items. CreateChanged
 * rebuilds the structure with the stored ID and the current availability.
 */
using System.Collections.Generic;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjCarGasSaverSettings : StructDataBase<InjCarGasSaverSettings>
    {
        /// <summary>
        /// For example, the injection ID "INJ1" gives the structure ID "INJ1_GasSaver".
        /// </summary>
        public static readonly string DATA_ID_FORMAT = "{0}_GasSaver";

        private string _injID = string.Empty;

        public EnumDataSimple<CarrierGasSaveMode> Mode { get; private set; }
        public OnOffDoubleData SplitRatio { get; private set; }
        public OnOffDoubleData Time { get; private set; }

        /// <summary>
        /// Copies values into the existing items rather than replacing them, so the IDs and
        /// conditions of this instance stay as they are.
        /// </summary>
        internal void UpdateByOtherID(InjCarGasSaverSettings injCarGasSaverSettings)
        {
            this.Mode.UpdateByEnum(injCarGasSaverSettings.Mode.GetEnumValue());
            this.SplitRatio.UpdateByDoubleValue(injCarGasSaverSettings.SplitRatio.GetDoubleValue());
            this.Time.UpdateByDoubleValue(injCarGasSaverSettings.Time.GetDoubleValue());
        }

        public InjCarGasSaverSettings(string injID, bool available)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.InjCarGasSave, available, false)
        {
            _injID = injID;

            this.Initialize();
        }

        // 更新値は複製していないクラスに保持させるため、本メソッド生成値はSetなしにしてValueCopy()する
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the current IsAvailable result, not the constructor's original argument, so
            // the new copy keeps any later availability change.
            return base.CreateChangedWithParams(value, new object[] { this._injID, this.IsAvailable() });
        }

        // ※ 注意：　クラスの初期化は上記コンストラクタから呼び出せるようにしておくこと。責務を越えたinterfaceメソッドからのみで処理を呼び出す方法だと
        //           ファイル作成でのデフォルト値が取れないため、この初期化エントリーが必要
        private void Initialize()
        {
            GCZEnumResourceProvider enumResouce = new GCZEnumResourceProvider(); // ※リソースで区別できるように専用のリソースコレクションを渡すこと
            UnitStrings unit = new UnitStrings();

            // Child IDs are derived from this structure's ID. This depends on the base constructor
            // having already set that ID.
            EntryIDCreator injIDCreator = new EntryIDCreator(this.GetID());

            {
                List<CarrierGasSaveMode> candidateValues = new List<CarrierGasSaveMode>();
                candidateValues.Add(CarrierGasSaveMode.On);
                candidateValues.Add(CarrierGasSaveMode.Off);

                // Mode starts at Off and may take only On or Off.
                this.Mode = new EnumDataSimple<CarrierGasSaveMode>(
                        injIDCreator.Create<EnumDataSimple<CarrierGasSaveMode>>(() => Mode),
                        MethodResource.InjCarGasSaveMode,
                        CarrierGasSaveMode.Off,
                        candidateValues,
                        enumResouce,
                        this.IsAvailable(),
                        false);
            }

            // 有効条件 Modeによる確定
            {
                // The condition refers to Mode by ID, so Mode must be built before it. The same
                // condition object is shared by SplitRatio and Time.
                EnumOnOffCondition<CarrierGasSaveMode> condition =
                                   new EnumOnOffCondition<CarrierGasSaveMode>(this.Mode.GetID(),
                                                                              (CarrierGasSaveMode mode)
                                                                              => { return mode == CarrierGasSaveMode.On; });

                {
                    // 修正 要注意　StructDataBaseクラスの定義でFloat型は使えないため、DoubleDataで表現
                    OnOffDoubleData dataSplitRatio
                                          = new OnOffDoubleData(
                                                 injIDCreator.Create<OnOffDoubleData>(() => SplitRatio),
                                                 MethodResource.InjCarGasSaveSplitRatio,
                                                 5.0,
                                                 string.Empty,
                                                 0.0, 9999.9,
                                                 0.1,
                                                 this.IsAvailable(),
                                                 false,
                                                 condition);

                    this.SplitRatio = dataSplitRatio;
                }

                // Mode == On設定
                {
                    // The time is in minutes, defaults to 1.0, and ranges from 0 to 9999.99 in
                    // 0.01 steps.
                    OnOffDoubleData dataTime = new OnOffDoubleData(
                        injIDCreator.Create<OnOffDoubleData>(() => Time),
                        MethodResource.InjCarGasSaveTime,
                        1.0,
                        unit.Get(UnitStrings.Eid.Unit_min),
                        0, 9999.99,
                        0.01,
                        this.IsAvailable(),
                        false,
                        condition);

                    this.Time = dataTime;
                }
            }

        }

    }
}
