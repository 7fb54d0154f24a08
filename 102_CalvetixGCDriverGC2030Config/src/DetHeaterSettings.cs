/*
 * Holds a detector heater's configuration as one structured item with three children: mount port,
 * heater type and maximum temperature. The constructor builds the children under this item's ID,
 * and CreateChanged passes the ID, availability and read-only flag on to the base helper.
 * UpdateMetaData makes MaxTemp available only when both port and type are set, and IsUsing reports
 * that same condition.
 */
using Calvetix.GCGenericData;
using Calvetix.GCDriver.Unit;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary> 検出器加熱器設定データ</summary>
    public class DetHeaterSettings : StructDataBase<DetHeaterSettings>
    {

        #region プロパティ

        public EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterPort> Port { get; private set; }　// 加熱器取付け位置
        public EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType> UnitType { get; private set; }　// 検出器加熱器の種類
        public DoubleData MaxTemp { get; private set; }　// 加熱器最高温度

        #endregion

        #region コンストラクタ

        /// <param name="id">データのIDを設定してください。</param>
        /// <param name="available">使用可否</param>
        /// <param name="isReadonly">Readonly可否</param>
        public DetHeaterSettings(string id, bool available, bool isReadonly)
            : base(id, ConfigResource.DetHeater, available, isReadonly)
        {
            // The child items are created here, so they exist as soon as the base has set the ID
            // and flags they read.
            Initialize();
        }

        #endregion

        #region 変更メソッド
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, GetID(), IsAvailable(), IsReadonly());
        }
        #endregion

        #region メソッド

        /// <summary> 初期化 </summary>
        private void Initialize()
        {
            EntryIDCreator eic = new EntryIDCreator(GetID());
            UnitStrings unitStrs = new UnitStrings();
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();

            Port = new EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterPort>(eic.Create(() => Port), ConfigResource.HeaterPort, provider, true, true);
            UnitType = new EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType>(eic.Create<EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType>>(() => UnitType), ConfigResource.HeaterUnitType, provider, true, true);
            // Port and UnitType pass true for both trailing flags, but MaxTemp takes its read-only
            // flag from this item.
            MaxTemp = new DoubleData(eic.Create<DoubleData>(() => MaxTemp), ConfigResource.HeaterUnitMaxTemp, 470, unitStrs.Get(UnitStrings.Eid.Unit_Celsius), 10, 470, 0.1, true, IsReadonly());

        }

        internal void UpdateMetaData()
        {
            // Example: Port set to a real port and UnitType None gives false, so MaxTemp is marked
            // unavailable.
            bool maxTempAvailable =
                    this.Port.GetEnumValue() != Calvetix.TalleDex.GC2Def.HeaterPort.None
                && !(this.UnitType.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterType.None);
            this.MaxTemp.SetAvailable(maxTempAvailable);
        }

        public bool IsUsing()
        {
            // Same test as UpdateMetaData: true only when neither the type nor the port is None.
            return !(this.UnitType.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterType.None)
                && this.Port.GetEnumValue() != Calvetix.TalleDex.GC2Def.HeaterPort.None;
        }
        #endregion

    }
}
