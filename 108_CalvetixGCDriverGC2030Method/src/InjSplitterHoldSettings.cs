/*
 * Holds one injector's splitter-hold settings: an On/Off mode and a hold time that is active only
 * while the mode is On. The data ID comes from the injector ID, and CreateChanged passes that ID
 * and the availability back so a rebuilt instance gets the same ID. UpdateByOtherID copies the
 * mode and time values from an instance with a different ID.
 */
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using System.Linq.Expressions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Inj Splitter Hold Settings
    /// </summary>
    public class InjSplitterHoldSettings : StructDataBase<InjSplitterHoldSettings>
    {
        /// <summary>
        /// Filled with the injector ID, so each injector gets its own data ID ending in "_SplHold".
        /// </summary>
        public static readonly string DATA_ID_FORMAT = "{0}_SplHold";
        public EnumDataSimple<SplitterFixMode> Mode
        {
            get;
            private set;
        }
        public OnOffDoubleData Time
        {
            get;
            private set;
        }

        internal void UpdateByOtherID(InjSplitterHoldSettings injSplitterHoldSettings)
        {
            // Copies plain values instead of the objects, so this instance keeps its own member
            // IDs.
            this.Mode.UpdateByEnum(injSplitterHoldSettings.Mode.GetEnumValue());
            this.Time.UpdateByDoubleValue(injSplitterHoldSettings.Time.GetDoubleValue());
        }

        private string _injID = string.Empty;
        public InjSplitterHoldSettings(string injID, bool available)
            : base(string.Format(DATA_ID_FORMAT, injID), MethodResource.InjSplitterHoldSettings, available, false)
        {
            _injID = injID;
            this.Initialize();
        }
        /// <summary>
        /// 表示値から構成データを作成する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, new object[] { _injID, this.IsAvailable() });
        }

        /// <summary>
        /// データ要素を初期化する。
        /// </summary>
        private void Initialize()
        {
            GCZEnumResourceProvider resource = new GCZEnumResourceProvider();
            UnitStrings unit = new UnitStrings();

            EntryIDCreator creator = new EntryIDCreator(base.GetID());

            // Limits the mode's choices to exactly On and Off.
            List<SplitterFixMode> slist = new List<SplitterFixMode>();
            slist.Add(SplitterFixMode.On);
            slist.Add(SplitterFixMode.Off);

            // Defaults to Off, so the hold time starts inactive. The mode takes its availability
            // from the parent settings.
            Mode = new EnumDataSimple<SplitterFixMode>(
                creator.Create<EnumDataSimple<SplitterFixMode>>(() => this.Mode),
                MethodResource.InjSplitterHoldMode, SplitterFixMode.Off, slist, resource, this.IsAvailable(), false);

            // Watches the mode by its ID; the condition holds only when the mode is On.
            EnumOnOffCondition<SplitterFixMode> condition = new EnumOnOffCondition<SplitterFixMode>(
                this.Mode.GetID(), (mode) => mode == SplitterFixMode.On);

            //has SplitterFixModeCondition.
            Time = new OnOffDoubleData(creator.Create<OnOffDoubleData>(() => this.Time), MethodResource.InjCarGasSaveTime, 0.1, unit.Get(UnitStrings.Eid.Unit_min), 0.0, 9999.99, 0.01, this.IsAvailable(), false, condition);
        }
    }
}
