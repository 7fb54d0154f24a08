/*
 * Holds an injection-port heater's configuration as one structured item with children for mount
 * port, heater type and maximum temperature. Unlike the detector version, it takes a display name
 * from the caller and passes it on in CreateChanged. The port and type children both start at None
 * and follow this item's availability. MaxTemp is given their IDs so it can relate to them.
 */
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary> 試料気化室加熱器設定データ</summary>
    public class InjHeaterSettings : StructDataBase<InjHeaterSettings>
    {

        #region プロパティ

        public EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterPort> Port { get; private set; }　// 加熱器取付け位置
        public EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType> UnitType { get; private set; }　// 試料気化室加熱器の種類
        public InjHeaterMaxTemp MaxTemp { get; private set; }　// 加熱器最高温度

        #endregion

        #region コンストラクタ

        /// <param name="id">データのIDを設定してください。</param>
        /// <param name="isAvailable">使用可否</param>
        /// <param name="isReadonly">Readonly可否</param>
        public InjHeaterSettings(string id, string displayName, bool isAvailable, bool isReadonly)
            : base(id, displayName, isAvailable, isReadonly)
        {
            Initialize();
        }

        #endregion

        #region 変更メソッド
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The display name is passed along with the ID and flags, so a changed item keeps its
            // caller-given name.
            return this.CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), IsReadonly());
        }
        #endregion

        #region メソッド

        /// <summary> 初期化 </summary>
        private void Initialize()
        {
            EntryIDCreator eic = new EntryIDCreator(GetID());
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();

            // Both enum children start at None, which means no heater, and share this item's
            // availability.
            Port = new EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterPort>(eic.Create(() => Port), ConfigResource.HeaterPort, Calvetix.TalleDex.GC2Def.HeaterPort.None, provider, this.IsAvailable(), true);
            UnitType = new EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType>(eic.Create<EnumDataSimple<Calvetix.TalleDex.GC2Def.HeaterType>>(() => UnitType), ConfigResource.HeaterUnitType, Calvetix.TalleDex.GC2Def.HeaterType.None, provider, this.IsAvailable(), true);
            // Port and UnitType must be built first, because their IDs are read here and handed to
            // MaxTemp.
            MaxTemp = new InjHeaterMaxTemp(eic.Create<InjHeaterMaxTemp>(() => MaxTemp), ConfigResource.HeaterUnitMaxTemp, this.IsAvailable(), this.IsReadonly(), Port.GetID(), UnitType.GetID());

        }

        #endregion
    }
}
