/*
 * Holds a heater temperature program as a list of program elements plus a total time object built
 * on that list. The constructor stores the initial value and then builds both parts in Initialize,
 * which gives each part an ID derived from this object's ID. CreateChanged builds a fresh instance
 * from the availability flag and a copy of the initial value, then applies the new value to it.
 * GetPGMElements and GetTotalTime return the same two objects through their interface types.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericData; 
    using Calvetix.GCKeyValueMetaData;
        
    /// <summary>
    /// ヒーター温度昇温プログラムクラスです。
    /// </summary>
    public class HeaterTempProgram : StructDataBase<HeaterTempProgram>, IGCZProgramTotalTime
    {
        /// <summary>
        /// データID
        /// </summary>
        public static readonly string DATA_ID = "HeaterTempProgram";
        
        /// <summary>
        /// Kept so that CreateChanged can copy it. Initialize also uses its ID for the element
        /// template and passes it to the element list.
        /// </summary>
        private IIDData _initialValue;

        /// <summary>
        /// 要素データを取得します。
        /// </summary>
        public GCProgramData<TempProgramElement> Elements
        {
            get; private set;
        }
        
        /// <summary>
        /// 要素データのトータル時間を取得します。
        /// </summary>
        public TotalProgramTime TotalTime
        {
            get; private set;
        }

        /// <summary>
        /// 昇温プログラムの要素データを取得します。
        /// </summary>
        /// <returns>要素データ</returns>
        public IIDDataCollection GetPGMElements()
        {
            return this.Elements;
        }

        /// <summary>
        /// 昇温プログラムのトータル時間を取得します。
        /// </summary>
        /// <returns>トータル時間</returns>
        public IIDData GetTotalTime()
        {
            return this.TotalTime;
        }

        /// <summary>
        /// 使用設定と初期値で初期化するコンストラクタ。
        /// </summary>
        public HeaterTempProgram(bool available, IIDData initialValue)
            : base(DATA_ID, MethodResource.OvenTempProgram, available, false)
        {
            // Must be assigned before Initialize, which reads its ID and passes it on.
            this._initialValue = initialValue;

            this.Initialize();
        }

        /// <summary>
        /// 変更したIIDデータを新規で作成します。
        /// </summary>
        /// <param name="value">変更する値</param>
        /// <returns>変更したIIDデータ</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The copy is built from the same availability flag and a copy of the initial value, so
            // the changed instance gets freshly built elements before the new value is applied.
            HeaterTempProgram done = new HeaterTempProgram(this.IsAvailable(), this._initialValue.CreateChanged(this._initialValue.GetValue()));
            done.Update(value);

            return done;
        }

        /// <summary>
        /// メソッドのパラメータを初期化します。
        /// </summary>
        private void Initialize()
        {
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());

            UnitStrings unitString = new UnitStrings();

            // Template for each program step. The four numbers are passed as given, and the
            // initial value's ID is attached to the template.
            TempProgramElement elemTemp = new TempProgramElement(DATA_ID + "Element", MethodResource.HeaterTempProgramElement,
                                                                 -400d,
                                                                 400d,
                                                                 0d,
                                                                 420d,
                                                                 this._initialValue.GetID());

            // The validator is keyed by the template's value and rate IDs and is handed to the
            // element list below.
            ProgramValidator validator = new ProgramValidator(elemTemp.GetValueID(), elemTemp.GetRateID());
            this.Elements = new GCProgramData<TempProgramElement>(idCreator.Create(() => this.Elements), MethodResource.OvenTempProgram,
                                                      elemTemp, new AlwaysOnCondition(), true, false, validator,
                                                      this._initialValue, new IIDData[] { });
  
            // Built after Elements because it takes that list, along with the template's hold
            // time, temperature and rate IDs.
            this.TotalTime = new TotalProgramTime(idCreator.Create(() => this.TotalTime), MethodResource.ProgramTotalTime,
                                              true, this.Elements, elemTemp.HoldTime.GetID(), elemTemp.Temp.GetID(), elemTemp.Rate.GetID());
        }  
    }
}
