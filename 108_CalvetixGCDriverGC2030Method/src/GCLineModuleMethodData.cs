/*
 * Groups the method data for one line: main and reference column, AOC, injection, the line's
 * detectors sorted by port, and AFT. Any part passed as null is replaced by a placeholder whose
 * IDs are "NULL", so none of these properties is null after construction. The one-argument
 * constructor gives a line made only of placeholders, with an empty detector list and a default
 * GCCRG.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.TalleDex.GC2Def;

    /// <summary>
    /// １ライン分のメソッドデータクラスです。
    /// </summary>
    public class GCLineModuleMethodData
    {
        /// <summary>
        /// NULLデータのID値です。
        /// </summary>
        private const string NULL_DATA_ID = "NULL";
 
        private ELineNo _lineNo;

        /// <summary>
        /// カラムメソッドデータを取得します。
        /// </summary>
        public ColumnMethod Column { get; private set; }

        /// <summary>
        /// リファレンスカラムメソッドデータを取得します。
        /// </summary>
        public ColumnMethod ColumnR { get; private set; }
  
        /// <summary>
        /// AOCメソッドデータを取得します。
        /// </summary>
        public AOCMethod AOC { get; private set; }
        
        /// <summary>
        /// インジェクションメソッドデータを取得します。
        /// </summary>
        public InjMethod Inj { get; private set; }
                
        /// <summary>
        /// オーダーされたディテクターメソッドのリストを取得します。　
        /// </summary>
        public List<DetMethod> OrderdDets { get; private set; }
        
        /// <summary>
        /// AFTメソッドデータを取得します。
        /// </summary>
        public AFTMethod AFT { get; private set; } 
        
        /// <summary>
        /// 各ライン用のメソッドデータを格納するクラスの初期化処理を行います。
        /// </summary>
        /// <param name="lineNo">ラインNo</param>
        /// <param name="column">メインカラムメソッドデータ</param>
        /// <param name="columnR">リファレンスカラムメソッドデータ</param>
        /// <param name="aoc">AOCメソッドデータ</param>
        /// <param name="inj">インジェクターメソッドデータ</param>
        /// <param name="dets">ディテクターメソッドデータ</param>
        /// <param name="aft">AFTメソッドデータ</param> 
        /// <param name="gcCRG">GCCRG設定</param> 
        public GCLineModuleMethodData(ELineNo lineNo, ColumnMethod column, ColumnMethod columnR,
                                      AOCMethod aoc, InjMethod inj, List<DetMethod> dets,
                                      AFTMethod aft, GCCRG gcCRG)
        {
            this._lineNo = lineNo;

            // Starts empty so that OrderdDets is never null when dets is null.
            this.OrderdDets = new List<DetMethod>();
            // Column must be set before Inj, because the Inj placeholder reads
            // this.Column.ColumnType, which would be null otherwise.
            this.Column = column ?? new ColumnMethod(NULL_DATA_ID, MethodResource.Column, MethodResource.Column, false, lineNo, FlowUnitType.None);
            this.ColumnR = columnR ?? new ColumnMethod(NULL_DATA_ID, MethodResource.Column, MethodResource.Column, false, lineNo, FlowUnitType.None);
            this.AOC = aoc ?? new AOCMethod(NULL_DATA_ID, NULL_DATA_ID, new AutoSamplerModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, false));
            
            // One placeholder injector setting is shared by the Inj and AFT placeholders.
            InjModuleConfig dummyInjConfig = new InjModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, string.Empty, InjNo.None);
            this.Inj = inj ?? new InjMethod(NULL_DATA_ID, NULL_DATA_ID, dummyInjConfig, new GCCRG(true, string.Empty), new GCPressureUnitMax(true), this.Column.ColumnType.GetID());
            
            if (dets != null)
            {
                // Builds a new sorted list, so the caller's list keeps its own order; detectors on
                // ports Det3 and Det1 come out as Det1, Det3.
                this.OrderdDets = dets.OrderBy(one => one.GetPortNo()).ToList();
            }

            // gcCRG is used only by this AFT placeholder; the Inj placeholder builds its own
            // GCCRG.
            this.AFT = aft ?? new AFTMethod(NULL_DATA_ID, NULL_DATA_ID, 
                                            new AFTModuleConfig(NULL_DATA_ID, NULL_DATA_ID, false, true, string.Empty, AFTNo.None), 
                                            dummyInjConfig, 
                                            new GCPressureUnitMax(true), 
                                            string.Empty, 
                                            gcCRG, 
                                            FlowUnitType.None);
       }
       
        /// <summary>
        /// 各ライン用のメソッドデータを格納するクラスの初期化処理を行います。
        /// </summary>
        /// <param name="lineNo">ラインNo</param>
        public GCLineModuleMethodData(ELineNo lineNo)
            : this(lineNo, null, null, null, null, null, null, new GCCRG(true, string.Empty))
        {
        }

        /// <summary>
        /// ラインNoを取得します。
        /// </summary>
        /// <returns>ラインNo</returns>
        public ELineNo GetLineNo()
        {
            return this._lineNo;
        }
    }
}
