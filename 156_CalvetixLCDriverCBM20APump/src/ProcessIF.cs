/*
 * Adapts the pump driver's configuration and method data to the universal control process
 * interface. When config data changes, OnConfigDataChanged sizes the per-module settings to the
 * pump type (one, two or three modules), fills in defaults for missing modules, and copies module,
 * valve and autosampler values into the method property manager. Loading a method, or editing a
 * flow or gradient property, rebuilds the solvent calculator's input. The stop time is taken from
 * the system stop time, the method or the time program, and is fed to the trace info and the
 * solvent calculator. Audit-trail text is built by parsing old and new method XML in separate
 * instances and comparing their reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using static Calvetix.LCDriver.DataHelper.DataFactory;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.Pump.AuditTrail;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager>
    {
        /// <summary>
        /// Whole-mixture percentage; CalcPercentA subtracts the other solvents' percentages from
        /// it.
        /// </summary>
        private static readonly int FULL_PERCENT = 100;
        /// <summary>
        /// Largest module count GetModuleCount can return (TGE), so _moduleConfigManager[i] stays
        /// in range for every pump type.
        /// </summary>
        private const int MAX_MODULES = 3;
        private ConfigResources _configResources;
        private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;
        private SolventCalculator _solventCalculator;
        private SolventCalculatorResources _solventCalculatorResources;
        /// <summary>
        /// One property manager per pump module, indexed like ConfigData.ModuleConfigDataList;
        /// created once in the constructor and reused on every config change.
        /// </summary>
        private ModuleConfigPropertyManager[] _moduleConfigManager;

        internal SolventCalculator Solvent { get { return _solventCalculator; } }

        /// <summary>
        /// Hides the base member to expose the typed config field directly.
        /// </summary>
        internal new ConfigData Config { get { return _configData; } }

        internal new MethodData Method { get { return _methodData; } }

        public ProcessIF()
        {
            // All three managers are created up front, whatever the pump type, so a later config
            // change can switch types without reallocating.
            _moduleConfigManager = new ModuleConfigPropertyManager[MAX_MODULES];
            for (int i = 0; i < MAX_MODULES; i++)
            {
                _moduleConfigManager[i] = new ModuleConfigPropertyManager();
            }

            // The module managers and the A/B/C prefixes are handed over together and in the same
            // order, so index i pairs manager i with prefix i.
            _configManager.ModuleManager = _moduleConfigManager;
            _configManager.ModulePrefix = new string[]
                { Properties.Resources.PropertyID_PumpA_Prefix,Properties.Resources.PropertyID_PumpB_Prefix,Properties.Resources.PropertyID_PumpC_Prefix};

            // Each resource object wraps its own property manager; their DataSource is set later,
            // when config or method data arrives.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _configManager;
            _methodResources = new MethodResources();
            _methodResources.PropertyManager = _propManager;
            _traceInfo = new TraceRunInfo();
            _solventCalculator = new SolventCalculator();
            // The solvent calculator resources get this instance, and GetResources returns them
            // for the "SolventCalculator" identifier.
            _solventCalculatorResources = new SolventCalculatorResources(this);
        }

        // コンフィグデータが変更されたタイミングで呼ばれる
        protected override void OnConfigDataChanged()
        {
            // The trace info is told about the change first, before the managers are rebuilt
            // below.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();

            {
                _configManager.ComponentType = _configData.Type;
                // For example, BGE gives 2, so modules 0 and 1 are processed; entries beyond the
                // count already in the list are left in place.
                _configManager.ModuleCount = GetModuleCount(_configData.Type);

                for (int i = 0; i < GetModuleCount(_configData.Type); i++)
                {
                    ModuleConfigData moduleconfigData;

                    // Existing module entries keep their stored values; only their model and
                    // property descriptions are reloaded.
                    if (i < _configData.ModuleConfigDataList.Count)
                    {
                        moduleconfigData = _configData.ModuleConfigDataList[i];

                        _moduleConfigManager[i].Model = moduleconfigData.Model;
                        _moduleConfigManager[i].LoadPropertyDescription();
                    }
                    else
                    {
                        // A missing module gets a new entry filled with default property values
                        // and appended, so after the loop the list holds at least the module count
                        // (never fewer than one) entries.
                        moduleconfigData = new ModuleConfigData();
                        _moduleConfigManager[i].Model = moduleconfigData.Model;
                        _moduleConfigManager[i].LoadPropertyDescription();
                        _moduleConfigManager[i].SetDefaultPropertyValue(moduleconfigData);
                        _configData.ModuleConfigDataList.Add(moduleconfigData);
                    }
                }
                _configManager.LoadPropertyDescription();
                _configResources.DataSource = _configData;
            }

            // From here on, the method property manager mirrors the config. Index 0 is always
            // present because of the loop above.
            _propManager.PumpModel(_configData.ModuleConfigDataList);

            _propManager.ContainAutosampler = _configData.Attribute_ContainAutosampler;
            _propManager.AutosamplerIsDirectInjection = _configData.Attribute_AutosamplerIsDirectInjection;
            _propManager.ComponentType = _configData.Type;

            _propManager.ModulePort = _configData.ModuleConfigDataList[0].ModulePort;
            _propManager.PressureUnitType = _configData.PressureUnitType;

            // The method may not be loaded yet; its type is synced only when it exists.
            if (_methodData != null)
            {
                this._methodData.Type = _configData.Type;
            }

            // Valve settings are copied only for the modules this type has: A for ISO, LPGE and
            // BINPUMP, A and B for BGE, and A to C for TGE. The loop above guarantees those
            // indexes exist.
            if (_configData.Type == EnumComponentID.ISO)
            {
                _propManager.ValveA_Installed = _configData.ModuleConfigDataList[0].ValveInstalled;
                _propManager.ValveA_MixingEnabled = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveA_Model = _configData.ModuleConfigDataList[0].Valve_Model;
            }
            else if (_configData.Type == EnumComponentID.BGE)
            {
                _propManager.ValveA_Installed = _configData.ModuleConfigDataList[0].ValveInstalled;
                _propManager.ValveA_MixingEnabled = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveA_Model = _configData.ModuleConfigDataList[0].Valve_Model;

                _propManager.ValveB_Installed = _configData.ModuleConfigDataList[1].ValveInstalled;
                _propManager.ValveB_MixingEnabled = _configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveB_Model = _configData.ModuleConfigDataList[1].Valve_Model;
            }
            else if (_configData.Type == EnumComponentID.TGE)
            {
                _propManager.ValveA_Installed = _configData.ModuleConfigDataList[0].ValveInstalled;
                _propManager.ValveA_MixingEnabled = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveA_Model = _configData.ModuleConfigDataList[0].Valve_Model;

                _propManager.ValveB_Installed = _configData.ModuleConfigDataList[1].ValveInstalled;
                _propManager.ValveB_MixingEnabled = _configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveB_Model = _configData.ModuleConfigDataList[1].Valve_Model;

                _propManager.ValveC_Installed = _configData.ModuleConfigDataList[2].ValveInstalled;
                _propManager.ValveC_MixingEnabled = _configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveC_Model = _configData.ModuleConfigDataList[2].Valve_Model;
            }
            else if (_configData.Type == EnumComponentID.LPGE)
            {
                _propManager.ValveA_Installed = _configData.ModuleConfigDataList[0].ValveInstalled;
                _propManager.ValveA_MixingEnabled = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveA_Model = _configData.ModuleConfigDataList[0].Valve_Model;
            }
            else if (_configData.Type == EnumComponentID.BINPUMP)
            {
                _propManager.ValveA_Installed = _configData.ModuleConfigDataList[0].ValveInstalled;
                _propManager.ValveA_MixingEnabled = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
                _propManager.ValveA_Model = _configData.ModuleConfigDataList[0].Valve_Model;
            }

            // ユーザー上限値の更新
            _propManager.LoadPropertyDescription();

            // The solvent calculator follows the new component type.
            _solventCalculator.ComponentID = this.Config.Type;
        }

        // ModuleConfigDataListの上限値を返却する
        private int GetModuleCount(EnumComponentID id)
        {
            // Unknown types fall back to a single module, like ISO.
            int ret = 1;
            switch (id)
            {
                case EnumComponentID.ISO:
                    ret = 1;
                    break;

                case EnumComponentID.BGE:
                    ret = 2;
                    break;

                case EnumComponentID.TGE:
                    ret = 3;
                    break;

                case EnumComponentID.LPGE:
                    ret = 1;
                    break;

                case EnumComponentID.BINPUMP:
                    ret = 1;
                    break;

                default:
                    ret = 1;
                    break;
            }

            return ret;
        }

        // メソッドデータが変更されたタイミングで呼ばれる
        protected override void OnMethodDataChanged()
        {
            // メソッドデータのデータソースを設定
            _methodResources.DataSource = _methodData;

            // ソルベントコレクションデータを生成する
            var creator = new SolventCalculatorInfoCreator();
            // The calculator input is rebuilt from the whole method, not just the changed part.
            _solventCalculator.SolventCalculatorInfo = creator.Create(this.Method);
        }

        /// <summary>
        /// Only the listed flow, composition, curve, flow-program and stop-time properties rebuild
        /// the solvent calculator input; any other id is ignored.
        /// </summary>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            switch (id)
            {
                case "Flow":
                case "PercentB":
                case "PercentC":
                case "PercentD":
                case "CurveB":
                case "CurveC":
                case "CurveD":
                case "FlowProgram":
                case "StopTime":
                    var creator = new SolventCalculatorInfoCreator();
                    _solventCalculator.SolventCalculatorInfo = creator.Create(this.Method);
                    break;
            }
        }

        // メソッドデータのデフォルト値を取得する
        // ※GPCで設定するストップタイムに限り、多重トレース分考慮した初期値が適用される
        // ※他コンポーネントにおいて、コンポーネント種別によってデフォルトメソッドに
        // 　差が出る場合は、本メソッドをオーバーライドしてください。
        protected override void OnGetDefaultMethodData(MethodData data)
        {
            // The base defaults are applied first; the port check below can only overwrite the
            // stop time.
            base.OnGetDefaultMethodData(data);

            // GPCコンポーネントかつ、コンフィグデータが生成済みの場合、ストップタイムを上書きする。
            // 　なお、下位ストップタイム側でGPCのストップタイム制御が変わっていないことを前提とする。
            // 　もし、今後仕様が変わる場合は、ここを修正してください。
            if (this._configData == null || this._configData.ModuleConfigDataList == null)
            {
                // Without config data, the base default stop time stays as it is.
                return;
            }
            // When the first module is on any port other than A, the default stop time becomes
            // MethodData.MIN_LC_STOP_TIME.
            if (this._configData.ModuleConfigDataList[0].ModulePort != EnumModulePort.A)
            {
                data.StopTime = MethodData.MIN_LC_STOP_TIME;
            }
        }

        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// When method stop time is disabled, the trace stop time is recomputed before each lookup,
        /// because GetStopTime then reports 0.
        /// </summary>
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            //ストップタイム無効の場合
            if (OptionalSettings.Settings.MethodStopTimeEnabled == false)
            {
                this.UpdateTraceInfoStopTime();
            }

            return (_traceInfo as TraceRunInfo).GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// Sets the trace stop time from the first source that applies: a non-zero system stop
        /// time, then DEFAULT_SYSTEMSTOPTIME for an empty time program, then the last non-null time
        /// program entry plus DEFAULT_SYSTEMSTOPTIME. This reads _methodData, so a method must be
        /// loaded.
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // Zero is tested within LC_Constant.DoubleEpsilon rather than with an exact equality
            // check.
            if (Math.Abs(this.SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
            {
                _traceInfo.StopTime = this.SystemStopTime;
            }
            else
            {
                // A non-empty time program whose entries are all null matches neither branch, and
                // the stop time is left unchanged.
                if (this._methodData.TimeProgram.Count == 0)
                {
                    _traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                }
                else if (this._methodData.TimeProgram.Where(item => item != null).Count() > 0)
                {
                    // ストップタイム無効の場合 タイムプログラムの最終レコードをもとにセットする。
                    _traceInfo.StopTime = this._methodData.TimeProgram.Where(item => item != null).Last().Time
                        + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
                }
            }
        }

        protected override double GetStopTime()
        {
            // A disabled method stop time is reported as 0 rather than the method's value.
            if (OptionalSettings.Settings.MethodStopTimeEnabled == false)
            {
                return 0d;
            }

            return this._methodData.StopTime;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // Both consumers receive the same value, so the trace stop time and the solvent
            // calculation stay in step.
            _traceInfo.StopTime = this.SystemStopTime;
            _solventCalculator.SystemStopTime = this.SystemStopTime;
        }

        protected override IUCResources GetResources(string identifier)
        {
            // A null or empty identifier returns null without reaching the base class.
            if (String.IsNullOrEmpty(identifier))
            {
                return null;
            }

            if (identifier == "SolventCalculator")
            {
                return _solventCalculatorResources;
            }

            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            // Trace numbers are 1-based. For example, with 3 expected traces, 0 and 4 throw, while
            // 1 to 3 pass.
            if ((traceNumber < 1) || (this._traceInfo.NumExpectedTraces < traceNumber))
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        protected override Boolean CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            // The out values are assigned first, so the early false return still leaves them as
            // null.
            time = null;
            data = null;

            // Without config data, the method returns false before the range check, so no
            // exception is raised.
            if (this._configData == null) return false;

            if ((traceNumber < 1) || (this._traceInfo.NumExpectedTraces < traceNumber))
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            // The 1-based trace number is converted to the 0-based ExpectedTraceInfo index.
            var expectedTraceInfo = this._traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;

            return TraceDataCreator.CreateExpectedTraceData(this._configData, this._methodData, expectedTraceInfo, out time, out data);
        }
        
        /// <summary>ポンプ予想トレースの制御文字列の一覧を作成する。
        ///          制御文字列内で、全角スペースは製系によって無視して下さい。</summary>
        /// <param name="traceType">予想トレース種別。対象のポンプ予想トレース以外の予想トレース種類を指定しても新しく制御文字列は、作成されない</param>
        /// <returns>作成済みの予想トレースデータ。（パラメータ違反などが発生した場合、Nullが返却される）</returns>
        private List<ExpectedTraceDataHelper.CommandData> CreateCommandList(EnumExpectedTraceType traceType)
        {
            // A non-pump trace type returns null instead of a list.
            if (!this.IsPumpTrace(traceType))
            {
                // 予想トレースが本コンポーネントで管理している以外の予想トレースの場合
                return null;
            }

            List<ExpectedTraceDataHelper.CommandData> list = new List<ExpectedTraceDataHelper.CommandData>();
            // The first command comes from the method's initial flow and composition at time 0,
            // ahead of the flow program rows.
            ExpectedTraceDataHelper.CommandData command = this.CreateCommandValue(
                    traceType
                    , new FlowProgramData(
                        0
                        , _methodData.Flow
                        , _methodData.PercentB
                        , _methodData.PercentC
                        , _methodData.PercentD
                        , _methodData.CurveB
                        , _methodData.CurveC
                        , _methodData.CurveD));
            list.Add(command);

            // 流速プログラム
            foreach (FlowProgramData m in _methodData.FlowProgram)
            {
                try
                {
                    // A null row makes CreateCommandValue throw ArgumentException, which the catch
                    // below turns into a skipped row.
                    command = this.CreateCommandValue(traceType, m);
                    list.Add(command);
                }
                catch (ArgumentException)
                {
                    // ポンプ情報から作成できなかった場合は、スキップする
                    continue;
                }
            };

            return list;
        }

        /// <summary>コマンドデータクラスを生成する。</summary>
        /// <param name="expectedTraceType">予想トレースの種類</param>
        /// <param name="flowProgramData">流速プログラム</param>
        /// <returns></returns>
        private ExpectedTraceDataHelper.CommandData CreateCommandValue(
                    EnumExpectedTraceType expectedTraceType,
                    FlowProgramData flowProgramData)
        {
            // A null row is rejected here; CreateCommandList catches this and skips the row.
            if (flowProgramData == null)
            {
                throw ExceptionHelper.CreateArgumentException("Flow program data is null.", "flowProgramData", true);
            }

            ExpectedTraceDataHelper.EnumInterpolationType interpolationType = ExpectedTraceDataHelper.EnumInterpolationType.Flat;
            switch (expectedTraceType)
            {
                case EnumExpectedTraceType.PumpConcA:
                    CalcPercentA(flowProgramData); 
                    break;
                case EnumExpectedTraceType.PumpConcB:
                    // %Bがゼロかつ、カーブB＝0以外の不正の設定は飛んでこない前提とする。
                    // なぜならd-cpでの流速プログラムの設定で回避される。
                    interpolationType = this.GetExpectedTraceDataHelper(flowProgramData.CurveB);
                    break;
                case EnumExpectedTraceType.PumpConcC:
                    // %Cがゼロかつ、カーブB＝0以外の不正の設定は飛んでこない前提とする。
                    // なぜならd-cpでの流速プログラムの設定で回避される。
                    interpolationType = this.GetExpectedTraceDataHelper(flowProgramData.CurveC);
                    break;
                case EnumExpectedTraceType.PumpConcD:
                    // %Dがゼロかつ、カーブB＝0以外の不正の設定は飛んでこない前提とする。
                    // なぜならd-cpでの流速プログラムの設定で回避される。
                    interpolationType = this.GetExpectedTraceDataHelper(flowProgramData.CurveD);
                    break;
                case EnumExpectedTraceType.PumpFlow:
                    break;
                default:
                    // Reached only for non-pump trace types, which CreateCommandList already
                    // filters out through IsPumpTrace.
                    throw ExceptionHelper.CreateArgumentException("Expected trace type is invalid type (Not Pump's expected trace type.)."
                                                                    , "traceType"
                                                                    , true);
            }

            // コマンド文字列を生成する。
            var command = new ExpectedTraceDataHelper.CommandData(
                                  flowProgramData.Time
                                , flowProgramData.Flow
                                , ExpectedTraceDataHelper.EnumInterpolationType.Linear
                                , 0);
            return command;
        }

        /// <summary>補間方法を取得する。</summary>
        /// <param name="curve">カーブ</param>
        /// <returns>予想トレースデータヘルパー補間方法</returns>
        private ExpectedTraceDataHelper.EnumInterpolationType GetExpectedTraceDataHelper(int curve)
        {
            ExpectedTraceDataHelper.EnumInterpolationType ret = ExpectedTraceDataHelper.EnumInterpolationType.Flat;
            // For example, curve 0 gives Linear, while any non-zero curve such as -3 or 5 gives
            // PumpCurve.
            if (curve == 0)
            {
                // UI はリニアで表示していたのでLinear
                ret = ExpectedTraceDataHelper.EnumInterpolationType.Linear;
            }
            else
            {
                // Curve 非0の時は、[-5, 5]の値が返却されてくるため、すべてCurve
                ret = ExpectedTraceDataHelper.EnumInterpolationType.PumpCurve;
            }

            return ret;
        }
        
        /// <summary>%Aを取得する。</summary>
        /// <param name="flowProgramData">流速プログラムデータ</param>
        /// <returns>%A</returns>
        private double CalcPercentA(FlowProgramData flowProgramData)
        {
            double ret = 0d;
            // For example, TGE with %B 30 and %C 20 gives 100 - 50 = 50. A type not listed here
            // returns 0.
            switch (_configData.Type)
            {
                case EnumComponentID.ISO:
                    // ISO has a single solvent, so %A is always 100.
                    ret = FULL_PERCENT;
                    break;
                case EnumComponentID.BGE:
                    ret = FULL_PERCENT - flowProgramData.PercentB;
                    break;
                case EnumComponentID.TGE:
                    ret = FULL_PERCENT - (flowProgramData.PercentB + flowProgramData.PercentC);
                    break;
                case EnumComponentID.LPGE:
                    ret = FULL_PERCENT - (flowProgramData.PercentB
                           + flowProgramData.PercentC + flowProgramData.PercentD);
                    break;
                case EnumComponentID.BINPUMP:
                    ret = FULL_PERCENT - flowProgramData.PercentB;
                    break;
            }

            return ret;
        }

        /// <summary>ポンプの予想トレースかどうか。</summary>
        /// <param name="traceType">予想トレースの種類</param>
        /// <returns>ポンプの場合は、true、それ以外はfalse</returns>
        private bool IsPumpTrace(EnumExpectedTraceType traceType)
        {
            bool ret = false;

            // The five pump trace types return true; Unknown, OvenTemperature and any other value
            // return false.
            switch (traceType)
            {
                case EnumExpectedTraceType.PumpConcA:
                case EnumExpectedTraceType.PumpConcB:
                case EnumExpectedTraceType.PumpConcC:
                case EnumExpectedTraceType.PumpConcD:
                case EnumExpectedTraceType.PumpFlow:
                    ret = true;
                    break;
                case EnumExpectedTraceType.Unknown:
                case EnumExpectedTraceType.OvenTemperature:
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance parses the settings, so this instance's config and method are
            // never replaced. Both the old and the new settings are read against this method's
            // ConfigurationXml, so the two reports share the same configuration; with no method
            // loaded, each uses the ConfigurationXml it carries.
            ProcessIF processIF = new ProcessIF();
            // The method XML is parsed only when no method is loaded. Anything other than a
            // MethodData, including a failed parse, leaves a null configuration for the temporary
            // instance.
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // The config is set before the method, so the method settings are read against that
            // configuration.
            processIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            processIF.SetMethodSettings(settingXML);

            // The report comes from the temporary instance, which is discarded afterwards.
            ReportData reportData = processIF.GetReportDataForAuditTrail();

            return reportData;
        }

        /// <summary>
        /// Both settings strings become reports through the same conversion, and
        /// AuditTrailApplication compares old against new to produce readable text. Fresh factories
        /// are created on each call.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newData = ConvertSettitngToReprotForAuditTrail(newSettings);

            IAuditTextCreatorFactory AuditCreatorFactory = new MethodAuditCreatorFactory();
            IParameterComparatorFactory ParameterFactory = new ParameterComparatorFactory();

            AuditTrailApplication auditApp = new AuditTrailApplication(AuditCreatorFactory, ParameterFactory);

            string retString = auditApp.GetAuditTrailString(oldData, newData);

            return retString;
        }

        /// <summary>
        /// Same flow as GetMethodSettingsAuditTrail, but the comparison is returned as XML instead
        /// of text.
        /// </summary>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            IAuditTextCreatorFactory AuditCreatorFactory = new MethodAuditCreatorFactory();
            IParameterComparatorFactory ParameterFactory = new ParameterComparatorFactory();

            AuditTrailApplication auditApp = new AuditTrailApplication(AuditCreatorFactory, ParameterFactory);

            string retString = auditApp.GetAuditTrailXML(oldData, newData);

            return retString;
        }

        /// <summary>
        /// Returns the shared static ConfigData.Serializer rather than building a new one.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }

    }
}
