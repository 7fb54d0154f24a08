/*
 * Builds the oven temperature program structure from a CRG configuration, a CRG ID, column maximum
 * temperatures and an initial value. The constructor stores these inputs and then calls
 * Initialize, which reads them. Initialize creates a template program element, a validator keyed
 * to that element's value and rate IDs, and the program collection built from both. It then adds a
 * total-time item computed over that collection, a flag linking the program to acquisition time,
 * and cooling-rate settings. CreateChanged rebuilds the whole structure from the stored inputs, so
 * every child is recreated.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class OvenTempProgram : StructDataRefValidateBase<OvenTempProgram>, IGCZProgramTotalTime
    {
        public static readonly string DATA_ID = "OvenTempProgram";
        GC2030Config.GCCRG _crgConfig;
        IIDData _initialValue;
        string _useCRGID = string.Empty;
        /// <summary>
        /// Filled in the constructor with AddRange, so later additions to or removals from the
        /// caller's list do not change this list, although the DoubleData items themselves are
        /// shared.
        /// </summary>
        List<DoubleData> _columnMaxTempList = new List<DoubleData>();
        public GCProgramDataOven<OvenTempProgramElement> Elements { get; private set; }
        public IIDDataCollection GetPGMElements()
        {
            return Elements;
        }
        public TotalProgramTime TotalTime { get; private set; }
        public IIDData GetTotalTime()
        {
            return TotalTime;
        }
        public BoolData LinkToAcq { get; private set; }
        public OvenCoolingRateSettings OvenCoolingRate { get; private set; }
        public OvenTempProgram(GC2030Config.GCCRG crgConfig, string useCRGID, List<DoubleData> columnMaxTempList, IIDData initialValue)
            : base(OvenTempProgram.DATA_ID, MethodResource.OvenTempProgram, true, false)
        {
            this._crgConfig = crgConfig;
            this._useCRGID = useCRGID;
            this._columnMaxTempList.AddRange(columnMaxTempList);
            this._initialValue = initialValue;
            // Must stay after the field assignments, because Initialize reads all four fields.
            this.Initialize();
        }

        /// <summary>
        /// A changed copy is rebuilt from the same four constructor inputs, so Initialize runs
        /// again with the same CRG and column limits and a copy of the initial value.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this._crgConfig, this._useCRGID, this._columnMaxTempList, this._initialValue.CreateChanged(this._initialValue.GetValue()));
        }

        # region Initialize Part
        void Initialize()
        {
            // Child IDs are produced by a creator seeded with this program's own ID.
            var creator = new GC2030Config.EntryIDCreator(GetID());
            GC2030Definitions.GC2030OptionalSettings optionalSettings = new GC2030Definitions.GC2030OptionalSettings();
            UnitStrings unit = new UnitStrings();
            // The element's lower bound depends on the CRG setting: if EnableOvenCRG is true, the
            // bound is -99; otherwise it is 0.
            double bottomValue = this._crgConfig.EnableOvenCRG.GetBoolValue() ? -99d : 0d;
            //オーブンプログラム要素を作成
            var target = new OvenTempProgramElement(DATA_ID + "Element", 
                MethodResource.OvenTempProgramElement, 
                -250d, 
                250d,
                bottomValue, 
                450d,
                this._useCRGID, 
                this._columnMaxTempList,
                _initialValue.GetID());
            //制御温度ConstValueValidateにて使用）ユーザーが登録する温度とOFFに対する演算
            ICollectionDataValidator validateForConst = new ProgramValidator(target.GetValueID(), target.GetRateID());
            //プログラム生成
            Elements = new GCProgramDataOven<OvenTempProgramElement>(
                creator.Create<GCProgramDataOven<OvenTempProgramElement>>(() => Elements),
                MethodResource.OvenTempProgram,
                target,
                true, false, validateForConst, this._initialValue);
            //トータル時間
            TotalTime = new TotalProgramTime(creator.Create<TotalProgramTime>(() => TotalTime),
                MethodResource.ProgramTotalTime,
                true, Elements, target.HoldTime.GetID(), target.Temp.GetID(), target.Rate.GetID());
            //以下オーブン昇温プログラムとしての追加要素
            bool def = optionalSettings.EnableLinkOvenProgramAndAcqTime;
            // The default comes from a new instance of the optional settings, not from a value
            // passed in by the caller.
            LinkToAcq = new BoolData(creator.Create<BoolData>(() => LinkToAcq), MethodResource.OvenLinkProgramAndAcqTime, false, def, false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            //オーブン冷却速度の設定項目
            OvenCoolingRate = new OvenCoolingRateSettings(IsAvailable(), IsReadonly());
        }
        #endregion
    }
}
