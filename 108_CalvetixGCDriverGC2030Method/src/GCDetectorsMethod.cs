/*
 * Builds and holds the method settings for four detector positions, Det1 to Det4, from the
 * detector, injector, AFT and oven settings given to the constructor, and moves them to and from
 * the instrument. The constructor keeps the four settings objects in fields and then calls
 * Initialize, which needs all of them. CreateChanged passes the same four objects on, so a changed
 * copy is built from the same settings. SendBy and UpdateBy only touch detector methods that are
 * available and for which the instrument controller returns a detector interface.
 */
namespace Calvetix.GCDriver.GC2030Method
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCDriver.GC2030Config;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCGenericData;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.TalleDex.DALTENIX;
    using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

    /// <summary>
    /// ディテクターメソッドリストクラス
    /// </summary>
    public class GCDetectorsMethod : StructDataRefValidateBase<GCDetectorsMethod>
    {
        /// <summary>
        /// データID
        /// </summary>
        public static readonly string DATA_ID = "DetsMethod";
         
        /// <summary>
        /// These are kept from construction. Initialize reads the detector, injector and AFT
        /// settings and gives the oven program to each DetMethod. CreateChanged passes all four on
        /// again.
        /// </summary>
        private GCDetModules _detsConfig;
        private GCInjModules _injsConfig;
        private GCAFTModules _aftsConfig;
        private OvenTempProgram _ovenPGM;

        /// <summary>
        /// ディテクター1を取得します。
        /// </summary>
        public DetMethod Det1Method { get; private set; }

        /// <summary>
        /// ディテクター2を取得します。
        /// </summary>
        public DetMethod Det2Method { get; private set; }

        /// <summary>
        /// ディテクター3を取得します。
        /// </summary>
        public DetMethod Det3Method { get; private set; }

        /// <summary>
        /// ディテクター4を取得します。
        /// </summary>
        public DetMethod Det4Method { get; private set; }
        
        /// <summary>
        /// 各設定で初期化するコンストラクタ。
        /// </summary>
        public GCDetectorsMethod(GCDetModules detsConfig, GCInjModules injsConfig, GCAFTModules aftsConfig, OvenTempProgram ovenPGM)
            : base(DATA_ID, MethodResource.DetsMethod, true, false)
        {
            this._detsConfig = detsConfig;
            this._injsConfig = injsConfig;
            this._aftsConfig = aftsConfig;
            this._ovenPGM    = ovenPGM;

            // Runs after the fields are set because it reads _detsConfig, _injsConfig, _aftsConfig
            // and _ovenPGM.
            this.Initialize();
        }

        /// <summary>
        /// 変更を加えたIIDデータを生成します。
        /// </summary>
        /// <param name="value">変更する値</param>
        /// <returns>変更したIIDデータ</returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this._detsConfig, this._injsConfig, this._aftsConfig, this._ovenPGM);
        }
        
        /// <summary>
        /// 各ラインのメソッドを初期化します。
        /// </summary>
        public void Initialize()
        {
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            // Choice list of detector ports and names, shared as one instance by all four
            // DetMethod objects. It always starts with a DetNo.None entry.
            Dictionary<DetNo, string> dets = new Dictionary<DetNo, string>();
            dets.Add(DetNo.None, MethodResource.SubtractDet_None_Value);
            foreach (var one in this._detsConfig.GetAvailableDets())
            {
                // Dictionary.Add throws on a repeated key, so each available detector needs its
                // own port, and none may report DetNo.None, which is already present.
                dets.Add(one.Port.GetEnumValue(), one.Name.GetStringValue());
            }

            // This query is deferred: it runs again on each FirstOrDefault below and keeps only
            // detectors whose IsUsing() is true.
            var detConfigs = this._detsConfig.OfType<DetModuleConfig>().Where(one => one.IsUsing());

            {
                InjModuleConfig lineInjConfig = this.GetLineInjConfig(this._detsConfig.Det1.GetLineNo());
                // The flag is true when the detector's line has an AFT module, or when another
                // in-use detector is on the same line. For example, Det1 and Det3 both in use on
                // one line give true for both, even with no AFT on that line.
                bool isFlowPathConfigReferenced = this.GetLineAFTConfig(this._detsConfig.Det1.GetLineNo()) != null ||
                                                  detConfigs.FirstOrDefault(one => one.Port.GetEnumValue() != DetNo.Det1 &&
                                                                                   one.LineNo.GetEnumValue() == this._detsConfig.Det1.LineNo.GetEnumValue()) != null;
                
                // The label is DetMethodFormat filled with the position number. lineInjConfig is
                // null when the detector is not in a line or when no injector matches its line.
                this.Det1Method = new DetMethod(nameGetter.GetName(() => this.Det1Method),
                                                string.Format(MethodResource.DetMethodFormat, 1),
                                                this._detsConfig.Det1,
                                                lineInjConfig,
                                                dets,
                                                isFlowPathConfigReferenced,
                                                this._ovenPGM);
            }

            {
                // Same steps as the Det1 block; only the detector, the port left out of the
                // shared-line check, and the number in the label change.
                InjModuleConfig lineInjConfig = this.GetLineInjConfig(this._detsConfig.Det2.GetLineNo());
                bool isFlowPathConfigReferenced = this.GetLineAFTConfig(this._detsConfig.Det2.GetLineNo()) != null ||
                                                  detConfigs.FirstOrDefault(one => one.Port.GetEnumValue() != DetNo.Det2 &&
                                                                                   one.LineNo.GetEnumValue() == this._detsConfig.Det2.LineNo.GetEnumValue()) != null;
                
                this.Det2Method = new DetMethod(nameGetter.GetName(() => this.Det2Method),
                                                string.Format(MethodResource.DetMethodFormat, 2),
                                                this._detsConfig.Det2, 
                                                lineInjConfig,
                                                dets,
                                                isFlowPathConfigReferenced,
                                                this._ovenPGM);
            }

            {
                InjModuleConfig lineInjConfig = this.GetLineInjConfig(this._detsConfig.Det3.GetLineNo());
                bool isFlowPathConfigReferenced = this.GetLineAFTConfig(this._detsConfig.Det3.GetLineNo()) != null ||
                                                  detConfigs.FirstOrDefault(one => one.Port.GetEnumValue() != DetNo.Det3 &&
                                                                                   one.LineNo.GetEnumValue() == this._detsConfig.Det3.LineNo.GetEnumValue()) != null;
                
                this.Det3Method = new DetMethod(nameGetter.GetName(() => this.Det3Method),
                                                string.Format(MethodResource.DetMethodFormat, 3),
                                                this._detsConfig.Det3,
                                                lineInjConfig,
                                                dets,
                                                isFlowPathConfigReferenced,
                                                this._ovenPGM);
            }

            {
                // Det4 closes the set, so all four properties are assigned every time Initialize
                // runs, whether or not a detector is in use.
                InjModuleConfig lineInjConfig = this.GetLineInjConfig(this._detsConfig.Det4.GetLineNo());
                bool isFlowPathConfigReferenced = this.GetLineAFTConfig(this._detsConfig.Det4.GetLineNo()) != null ||
                                                  detConfigs.FirstOrDefault(one => one.Port.GetEnumValue() != DetNo.Det4 && 
                                                                                   one.LineNo.GetEnumValue() == this._detsConfig.Det4.LineNo.GetEnumValue()) != null;
                
                this.Det4Method = new DetMethod(nameGetter.GetName(() => this.Det4Method), 
                                                string.Format(MethodResource.DetMethodFormat, 4), 
                                                this._detsConfig.Det4,
                                                lineInjConfig,
                                                dets,
                                                isFlowPathConfigReferenced,
                                                this._ovenPGM);
            }
        }

        /// <summary>
        /// 指定したラインのインジコンフィグを取得します。
        /// </summary>
        /// <param name="lineNo">取得対象のラインNo。無効値の場合は実行に失敗します。</param>
        /// <returns>指定したラインのインジ設定</returns>
        private InjModuleConfig GetLineInjConfig(ELineNo lineNo)
        {
            // NotInLine returns null without searching, so callers get null both here and when no
            // injector has the line.
            if (lineNo == ELineNo.NotInLine)
            {
                return null;
            }

            // The first match wins; if several injectors report the same line, the later ones are
            // ignored.
            return this._injsConfig.OfType<InjModuleConfig>().FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
        }

        /// <summary>
        /// 指定したラインのAFT設定を取得します。
        /// </summary>
        /// <param name="lineNo">取得対象のラインNo。無効値の場合は実行に失敗します。</param>
        /// <returns>指定したラインのAFT設定</returns>
        private AFTModuleConfig GetLineAFTConfig(ELineNo lineNo)
        {
            // Same rule as GetLineInjConfig: null for NotInLine or when no AFT module has the
            // line, and Initialize reads null as no AFT on that line.
            if (lineNo == ELineNo.NotInLine)
            {
                return null;
            }

            return this._aftsConfig.OfType<AFTModuleConfig>().FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
        } 
 
        /// <summary>
        /// 使用設定されているDetectorMethodを取得します。
        /// </summary>
        /// <returns>使用設定されているDetectorMethodのリスト</returns>
        public List<DetMethod> GetAvailableMethods()
        {
            // FindAll returns a new list, which is empty when no detector method is available.
            return this.GetMembers<DetMethod>().FindAll(one => one.IsAvailable());
        }

        /// <summary>
        /// このオブジェクトのデータをGCへ送信します。
        /// </summary>
        /// <param name="gczCtrl">GCZ Ctrlのインタフェース</param>
        internal void SendBy(CBMObjZ gczCtrl)
        {
            foreach (var one in this.OfType<DetMethod>())
            {
                if (one.IsAvailable())
                {
                    // The instrument detector is looked up by the method's port number; a null
                    // result skips that detector instead of failing.
                    IGCZInstrumentDetector iGCDetector = gczCtrl.GetIGCDetector(one.GetPortNo());

                    if (iGCDetector != null)
                    { 
                        one.SendBy(iGCDetector);
                    }
                }
            }
        }

        /// <summary>
        /// このオブジェクトのデータをGCから受信して更新します。
        /// </summary>
        /// <param name="gczCtrl">GCZ Ctrlのインタフェース</param>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            // Same filter and lookup as SendBy, but here data comes from the instrument into each
            // DetMethod.
            foreach (var one in this.OfType<DetMethod>())
            {
                if (one.IsAvailable())
                {
                    IGCZInstrumentDetector iGCDetector = gczCtrl.GetIGCDetector(one.GetPortNo());

                    if (iGCDetector != null)
                    { 
                        one.UpdateBy(iGCDetector);
                    }
                }
            }
        }
    }
}
