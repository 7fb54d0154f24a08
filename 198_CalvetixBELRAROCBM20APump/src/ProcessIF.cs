/*
 * Adapts a solvent delivery pump to a rapid-control process interface base class. It copies the
 * loaded config into the method property manager and the trace information, and it answers
 * stop-time, auxiliary-trace, expected-trace and resource queries. It also builds audit-trail text
 * by comparing two method settings strings, loading each one into a separate ProcessIF instead of
 * this one. Config changes pass through OnConfigDataChanged into the property manager before
 * property descriptions reload, and method changes rebind the method resources. The nested
 * SolventCalculator estimates how much of each solvent line a run uses, from the current method's
 * flow, composition, curves, flow program and stop time. It keeps the totals until a method
 * replacement or a relevant property change resets them. PumpCommonMethod holds a static
 * valve-text lookup.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using static Calvetix.BELRARO.DataHelper.DataFactory;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// CBM-20A Series [Solvent Delivery Module]
    /// Rapid Control Process IF
    /// </summary>
    public class ProcessIF : RCProcessIFBase<ConfigData, MethodData, MethodPropertyManager, MethodReportManager>
    {
        //===============================================
        // members
        private MethodResources _methodResources;

        /// <summary>
        /// Holds the config, the stop time and the auxiliary and expected trace descriptions. The
        /// trace queries below delegate to it, and OnConfigDataChanged and OnSystemStopTimeChanged
        /// keep it current.
        /// </summary>
        private TraceRunInfo _traceInfo;

        //--------------
        // for SolventCalculator

        private SolventCalculator _solventCalculator;

        /// <summary>
        /// The resources object returned by GetResources for the identifier "SolventCalculator". It
        /// is built with this instance as its argument.
        /// </summary>
        private SolventCalculatorResources _solventCalculatorResources;

        /// <summary>
        /// Gives code holding this instance access to the cached solvent totals. The calculator
        /// object is created once in the constructor and is afterwards only reset, never replaced.
        /// </summary>
        internal SolventCalculator Solvent
        {
            get { return _solventCalculator; }
        }

        /// <summary>
        /// Exposes the base class's current config to the nested SolventCalculator, which reads
        /// Type to decide how many solvent lines to count. Elsewhere in this class the config is
        /// checked for null before use.
        /// </summary>
        internal ConfigData Config
        {
            get
            {
                return _configData;
            }
        }

        /// <summary>
        /// Exposes the current method to SolventCalculator, whose CalcAmount returns early with all
        /// totals at zero when this is null.
        /// </summary>
        internal MethodData Method
        {
            get
            {
                return _methodData;
            }
        }

        //===============================================
        // implimentations

        public ProcessIF()
            : base()
        {
            // Create MethodResources
            _methodResources = new MethodResources();
            // The base constructor has already run at this point, so the resources take the
            // property manager reference the base class holds.
            _methodResources.PropertyManager = _propManager;

            // Create Trace
            _traceInfo = new TraceRunInfo();

            // Create Solvent
            _solventCalculator = new SolventCalculator(this);
            // The calculator and its resources both get a back-reference to this instance. The
            // calculator reads Config and Method through it each time it recomputes, so it works
            // on the current data rather than on a snapshot.
            _solventCalculatorResources = new SolventCalculatorResources(this);
        }

        //===============================================
        // derived members / methods

        #region Config / Method

        /// <summary>
        /// Notification Config data changed
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Trace information gets the new config first, so the auxiliary-trace count it reports
            // after the notification reflects this config.
            _traceInfo.Config = _configData;

            // Notify NumAuxiliaryTraces change
            _traceInfo.NotifyConfigChange();

            // Update Method Manager
            //  - ComponentType
            //  - ContainAutosampler
            //  - PumpModel
            _propManager.PumpModel(_configData.ModuleConfigDataList);
            // The autosampler flags, component type, port and pressure unit are copied straight
            // across. All of them are set before LoadPropertyDescription runs at the end of this
            // method.
            _propManager.ContainAutosampler = _configData.Attribute_ContainAutosampler;
            _propManager.AutosamplerIsDirectInjection = _configData.Attribute_AutosamplerIsDirectInjection;

            _propManager.ComponentType = _configData.Type;

            // Only the first module entry supplies the port, so the module list must hold at least
            // one entry here.
            _propManager.ModulePort = _configData.ModuleConfigDataList[0].ModulePort;

            _propManager.PressureUnitType = _configData.PressureUnitType;

            //--------------------------------------
            // validation pump config
            if (_methodData != null)
            {
                // Keeps a loaded method's component type in step with the config. When no method
                // is loaded yet, nothing is changed.
                _methodData.Type = _configData.Type;
            }

            // ( Binary : Dual : Triple : Quad )
            if (_configData.Type == EnumComponentID.ISO)
            {
                // Each branch copies valve settings from one list entry per solvent line, in
                // order: entry 0 to valve A, 1 to B and 2 to C. The list must hold as many entries
                // as the branch reads, for example three for TGE. Valve settings a branch does not
                // assign keep their previous values, and so do all of them for any type not
                // listed.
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

            //--------------------------------------
            // Update Method Properties
            _propManager.LoadPropertyDescription();
        }

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        /// Notification Method data changed
        /// </summary>
        protected override void OnMethodDataChanged()
        {
            // Update Resources
            _methodResources.DataSource = _methodData;

            // The cached solvent totals belong to the previous method, so they are cleared. The
            // next read of any amount recomputes from the new method.
            _solventCalculator.Reset();
        }

        /// <summary>
        /// Notification Prperty changed;
        /// </summary>
        /// <param name="id"></param>
        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // in case Id = "FlowProgram / Time", "FlowProgram / Flow", ..
            //  - Flow
            //  - PercentB
            //  - PercentC
            //  - PercentD
            //  - CurveB
            //  - CurveC
            //  - CurveD
            // >> clear restul flag

            switch (id)
            {
                // Only changes that alter flow, composition or run length clear the cached solvent
                // amounts. Other properties leave the cache in place.
                case "Flow":
                case "PercentB":
                case "PercentC":
                case "PercentD":
                case "CurveB":
                case "CurveC":
                case "CurveD":
                case "FlowProgram":
                case "StopTime":
                    _solventCalculator.Reset();
                    break;
            }
        }

        /// <summary>
        /// Notification Method Data Restored
        /// </summary>
        /// <param name="data"></param>
        protected override void OnGetDefaultMethodData(MethodData data)
        {
            // The base fills in its defaults first, and the stop time may then be overridden
            // below.
            base.OnGetDefaultMethodData(data);

            // Without a config or its module list there is no port to check, so the base defaults
            // stand unchanged.
            if (_configData == null || _configData.ModuleConfigDataList == null)
            {
                return;
            }

            // If the first module's port is anything other than the enum's default value, the
            // default stop time becomes the minimum LC stop time.
            if (_configData.ModuleConfigDataList[0].ModulePort != default(EnumModulePort))
            {
                data.StopTime = MethodData.MIN_LC_STOP_TIME;
            }
        }

        #endregion

        #region AuxTrace / Stop time

        /// <summary>
        ///             20111024_01
        ///             4 auxiliary traces.
        /// Gets number of supported auxiliary traces.
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                // The count comes from trace info and follows the config last passed to it in
                // OnConfigDataChanged.
                return _traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        ///             20111024_01
        ///             4 auxiliary traces.
        /// Gets auxiliary trace run information.
        /// </summary>
        /// <param name="traceNumber"></param>
        /// <returns></returns>
        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // The trace number is passed through unchanged, so range handling is left to the trace
            // info.
            return _traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// Property Stop time (min.)
        /// </summary>
        /// <returns></returns>
        protected override double GetStopTime()
        {
            // Reports the method's own stop time. A method must be loaded, because the field is
            // read without a null check.
            return _methodData.StopTime;
        }

        /// <summary>
        /// Notification system stop time changed.
        /// </summary>
        protected override void OnSystemStopTimeChanged()
        {
            // The system-wide stop time from the base, which can differ from this method's
            // GetStopTime value, is what the trace info stores as its stop time.
            _traceInfo.StopTime = base.SystemStopTime;
        }
        #endregion

        #region Resources

        /// <summary>
        /// Gets the requested resources interface based on a supplied identifier.(Methods)
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        protected override IUCResources GetResources(string identifier)
        {
            // Null or empty identifiers yield null and never reach the base lookup.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }

            // This is an exact, case-sensitive match. Any other identifier falls through to the
            // base lookup.
            if (identifier == "SolventCalculator")
            {
                return _solventCalculatorResources;
            }

            return base.GetResources(identifier);
        }

        protected override IUCResources MethodResources
        {
            get { return _methodResources; }
        }

        #endregion

        #region Trace data creator
        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            // 20120913_01  When traceNumber is smaller than 0 (ConfigurationXML is invalid), an exception occurs in an application.
            if (traceNumber < 1 || (_traceInfo.NumExpectedTraces < traceNumber))
            {
                // Trace numbers are 1-based, so valid values run from 1 to NumExpectedTraces.
                // Zero, negatives and anything past the count throw before the base is asked for
                // scaling.
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }
            
            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            // With no config the method returns false before the range check. Even trace number 0
            // then gives a quiet false instead of an exception, and time and data stay null.
            if (_configData == null)
            {
                // 20130202_01  Since the exception occurs when traceNumber is equal to 0, it changes into description without exception occurrence.
                return false;
            }

            if (traceNumber < 1 || (_traceInfo.NumExpectedTraces < traceNumber))
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            // Converts the 1-based trace number to a zero-based index, so trace 1 reads entry 0.
            ExpectedTraceInfoHelper expectedTraceInfo = _traceInfo.ExpectedTraceInfo[traceNumber - 1] as ExpectedTraceInfoHelper;
            // Generation is delegated, using the current config and method together with that
            // trace's description.
            return TraceDataCreator.CreateExpectedTraceData(_configData, _methodData, expectedTraceInfo, out time, out data);
        }

        //==========================================
        //==
        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        /// Return expected trace commnad value.
        /// </summary>
        /// <param name="traceType"></param>
        /// <returns></returns>
        private List<ExpectedTraceDataHelper.CommandData> CreateCommandList(EnumExpectedTraceType traceType)
        {
            // 20120306_01  Command values of flow program are made wrong.
            if (IsPumpTrace(traceType) == false)
            {
                // Non-pump trace types get null rather than an empty list.
                return null;
            }
            List<ExpectedTraceDataHelper.CommandData> commadValues = new List<ExpectedTraceDataHelper.CommandData>();

            // Expected trace's initial values.
            ExpectedTraceDataHelper.CommandData tempCommand = CreateCommandValue(traceType, new FlowProgramData(0, _methodData.Flow, _methodData.PercentB, _methodData.PercentC, _methodData.PercentD, _methodData.CurveB, _methodData.CurveC, _methodData.CurveD));
            // The first command holds the method's starting flow, percentages and curves at time
            // 0, so it always comes ahead of the flow program rows.
            commadValues.Add(tempCommand);
            // Each flow program row adds one command, in program order. A row that raises
            // ArgumentException is skipped, and the remaining rows are still processed.
            foreach (FlowProgramData flowProgramData in _methodData.FlowProgram)
            {
                try
                {
                    // 20120306_01  Command values of flow program are made wrong.
                    // The exception occurs when non-supporting expected trace type is specified.
                    tempCommand = CreateCommandValue(traceType, flowProgramData);
                    commadValues.Add(tempCommand);
                }
                // 20120306_01  Command values of flow program are made wrong.
                // Exception occurs when non-supporting expected trace type is specified.
                catch (ArgumentException)
                {
                }
            }
            return commadValues;
        }

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        private ExpectedTraceDataHelper.CommandData CreateCommandValue(EnumExpectedTraceType expectedTraceType, FlowProgramData flowProgramData)
        {
            // A null row is rejected with ArgumentException, which CreateCommandList catches so
            // that it skips the row.
            if (flowProgramData == null)
            {
                throw ExceptionHelper.CreateArgumentException("Flow program data is null.", "flowProgramData", true);
            }

            // Any trace type outside the five pump types throws ArgumentException here. For every
            // accepted type, the command returned below is built from the row's time and flow,
            // with linear interpolation and 0 as its last argument.
            switch (expectedTraceType)
            {
                case EnumExpectedTraceType.PumpConcA: CalcPercentA(flowProgramData); break;
                case EnumExpectedTraceType.PumpConcB:
                    {
                        int curve = flowProgramData.CurveB;
                        GetExpectedTraceDataHelper(curve);
                        break;
                    }
                case EnumExpectedTraceType.PumpConcC:
                    {
                        int curve = flowProgramData.CurveC;
                        GetExpectedTraceDataHelper(curve);
                        break;
                    }
                case EnumExpectedTraceType.PumpConcD:
                    {
                        int curve = flowProgramData.CurveD;
                        GetExpectedTraceDataHelper(curve);
                        break;
                    }
                case EnumExpectedTraceType.PumpFlow: double flow = flowProgramData.Flow; break;
                default: throw ExceptionHelper.CreateArgumentException("Expected trace type is invalid type (Not Pump's expected trace type.).", "traceType", true);
            }

            return new ExpectedTraceDataHelper.CommandData(flowProgramData.Time, flowProgramData.Flow, ExpectedTraceDataHelper.EnumInterpolationType.Linear, 0);
        }

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        ///     Get
        /// </summary>
        /// <param name="curve"></param>
        /// <returns></returns>
        private ExpectedTraceDataHelper.EnumInterpolationType GetExpectedTraceDataHelper(int curve)
        {
            // Curve 0 maps to Linear, and any other value, negatives included, maps to PumpCurve.
            // The Flat start value is always overwritten.
            ExpectedTraceDataHelper.EnumInterpolationType result = ExpectedTraceDataHelper.EnumInterpolationType.Flat;

            if (curve == 0)
            {
                result = ExpectedTraceDataHelper.EnumInterpolationType.Linear;
            }
            else
            {
                result = ExpectedTraceDataHelper.EnumInterpolationType.PumpCurve;
            }
            
            return  result;
        }


        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        private double CalcPercentA(FlowProgramData flowProgramData)
        {
            double percentA = 0;

            // Solvent A takes whatever the other active lines leave out of 100 percent. For
            // example, TGE with B at 20 and C at 30 gives 50. ISO is always 100, BGEx2 counts only
            // B, and a mode not listed here yields 0.
            switch (_configData.OperationMode)
            {
                case PumpMode.ISO:
                    percentA = FULL_PERCENT;
                    break;
                case PumpMode.BGE:
                    percentA = FULL_PERCENT - flowProgramData.PercentB;
                    break;
                case PumpMode.TGE:
                    percentA = FULL_PERCENT - (flowProgramData.PercentB + flowProgramData.PercentC);
                    break;
                case PumpMode.LPGE:
                    percentA = FULL_PERCENT - (flowProgramData.PercentB + flowProgramData.PercentC + flowProgramData.PercentD);
                    break;
                case PumpMode.BGEx2:
                    percentA = FULL_PERCENT - flowProgramData.PercentB;
                    break;
            }

            return percentA;
        }

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        private bool IsPumpTrace(EnumExpectedTraceType traceType)
        {
            bool result = false;

            // Only the five pump trace types (concentration A to D, and flow) return true.
            // CreateCommandList returns null for everything else.
            switch (traceType)
            {

                case EnumExpectedTraceType.PumpConcA:
                case EnumExpectedTraceType.PumpConcB:
                case EnumExpectedTraceType.PumpConcC:
                case EnumExpectedTraceType.PumpConcD:
                case EnumExpectedTraceType.PumpFlow:
                    result = true;
                    break;

                default:
                    result = false;
                    break;
            }

            return result;
        }

        #endregion

        #region Audit Trail

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        ///     指定した設定情報から、監査証跡作成に必要なデータを含んだレポートデータを作成する
        /// </summary>
        /// <param name="settingXML">指定する設定情報</param>
        /// <returns></returns>
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance receives the settings, so this instance's own config and method
            // are not replaced by them.
            ProcessIF pif = new ProcessIF();
            // The config must be loaded before the method settings, because the method is read
            // against that config: the current method's, or with none loaded the settings' own.
            object parsed = _methodData;
            // With no method loaded, the settings string itself is parsed to find a config. If
            // parsing fails or yields something other than MethodData, null is passed as the
            // config settings.
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            pif.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            pif.SetMethodSettings(settingXML);

            // The report data reflects the config and method as loaded into the temporary
            // instance.
            return pif.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// 2種類の設定値から、監査証跡メッセージに必要な情報をXML形式の文字列で返す
        /// </summary>
        /// <param name="oldSettings">古い設定情報</param>
        /// <param name="newSettings">新しい設定情報</param>
        /// <returns>監査証跡メッセージに必要な情報をXML形式の文字列</returns>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Both old and new settings go through the same conversion (with a method loaded, under
            // the same config), so the comparison sees like-for-like report data.
            ReportData oldData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newData = ConvertSettitngToReprotForAuditTrail(newSettings);

            AuditTrailApplication apl = new AuditTrailApplication(new AuditTrail.MethodAuditCreatorFactory(),
                                                                  new AuditTrail.ParameterComparatorFactory());
            // Returns the comparison of old against new as a string.
            // GetMethodSettingsAuditTrailXML runs the same steps but asks for XML.
            return apl.GetAuditTrailString(oldData, newData);
        }


        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        /// 2種類の設定値から、監査証跡メッセージに必要な情報をXML形式の文字列で返す
        /// </summary>
        /// <param name="xmlOldSettings">古い設定情報</param>
        /// <param name="xmlNewSettings">新しい設定情報</param>
        /// <returns>監査証跡メッセージに必要な情報をXML形式の文字列</returns>
        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Uses the same conversion and factories as GetMethodSettingsAuditTrail. The only
            // difference is that GetAuditTrailXML produces the result.
            ReportData oldData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            AuditTrailApplication apl = new AuditTrailApplication(new AuditTrail.MethodAuditCreatorFactory(),
                                                                  new AuditTrail.ParameterComparatorFactory());
            return apl.GetAuditTrailXML(oldData, newData);
        }
        #endregion

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        /// Returns ConfigData serializer
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Returns the serializer that ConfigData exposes as a static member.
            return ConfigData.Serializer;
        }

        /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
        /// <summary>
        /// Returns MethodData serializer
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetMethodDataSerializer()
        {
            // The same MethodData serializer is used to parse settings strings in
            // ConvertSettitngToReprotForAuditTrail.
            return MethodData.Serializer;
        }

        #region Private Methods

        /// <summary>
        /// Total composition in percent, from which CalcPercentA subtracts the other lines' shares.
        /// </summary>
        private static readonly int FULL_PERCENT = 100;

        #endregion

        #region Solvent Calculator
        /// <summary>
        /// Estimates how much of each solvent line, A to D, a run uses. It computes all four totals
        /// together on the first read of any amount after a reset and then caches them. Reset
        /// clears the totals and the flag, so the next read recomputes from the parent's current
        /// config and method.
        /// </summary>
        internal class SolventCalculator
        {
            //==============================
            // private members

            private ProcessIF _parent;
            /// <summary>
            /// True once CalcAmount has finished. Every amount getter checks it, so one computation
            /// serves all four properties until Reset.
            /// </summary>
            private bool _calc;


            /// <summary>
            /// Running totals that CalcAmount adds each section's share onto with +=. They must
            /// therefore be zero when it starts, which Reset ensures.
            /// </summary>
            private double _solventA_Amount;
            private double _solventB_Amount;
            private double _solventC_Amount;
            private double _solventD_Amount;

            //==============================
            // public methods

            public double SolventA_Amount
            {
                // Each getter triggers the full calculation, so reading A first also fills B, C
                // and D.
                get
                {
                    if (!_calc)
                    {
                        CalcAmount();
                    }

                    return _solventA_Amount;
                }
            }

            public double SolventB_Amount
            {
                get
                {
                    if (!_calc)
                    {
                        CalcAmount();
                    }

                    return _solventB_Amount;
                }
            }

            public double SolventC_Amount
            {
                get
                {
                    if (!_calc)
                    {
                        CalcAmount();
                    }

                    return _solventC_Amount;
                }
            }

            public double SolventD_Amount
            {
                get
                {
                    if (!_calc)
                    {
                        CalcAmount();
                    }

                    return _solventD_Amount;
                }
            }

            //==============================
            // ctor

            public SolventCalculator(ProcessIF parent)
            {
                _parent = parent;
                // Starts in the not-yet-calculated state with zero totals.
                Reset();
            }

            /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
            public void Reset()
            {
                // Clearing only the flag would not be enough, because CalcAmount adds onto the
                // totals, so the totals are zeroed as well.
                _calc = false;

                _solventA_Amount = 0.0;
                _solventB_Amount = 0.0;
                _solventC_Amount = 0.0;
                _solventD_Amount = 0.0;
            }

            /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
            private void CalcAmount()
            {
                // Without a method there is nothing to sum. The flag stays false, so later reads
                // return zero and try the calculation again.
                if (_parent.Method == null)
                {
                    return;
                }

                // Create Flow Section List

                int solventCount;

                // Sets the number of active solvent lines: BGE 2, TGE 3, LPGE 4, and 1 (A only)
                // for anything else. A config must be set here, because Type is read without a
                // null check.
                switch (_parent.Config.Type)
                {
                    case EnumComponentID.BGE:
                        solventCount = 2;
                        break;

                    case EnumComponentID.TGE:
                        solventCount = 3;
                        break;

                    case EnumComponentID.LPGE:
                        solventCount = 4;
                        break;

                    default:
                        solventCount = 1;
                        break;
                }

                double ti = _parent.Method.StopTime;
                double fs = _parent.Method.Flow;
                // Lines beyond the count get -1 as their concentration. FlowSection treats a
                // negative start concentration as an absent line and leaves its amount at 0, so A
                // takes the whole flow. Curve numbers are read for all lines regardless.
                double percentB = (solventCount >= 2) ? _parent.Method.PercentB : -1;
                double percentC = (solventCount >= 3) ? _parent.Method.PercentC : -1;
                double percentD = (solventCount >= 4) ? _parent.Method.PercentD : -1;
                int curveB = _parent.Method.CurveB;
                int curveC = _parent.Method.CurveC;
                int curveD = _parent.Method.CurveD;

                List<FlowSection> sections = new List<FlowSection>();

                List<FlowProgramData> fps = _parent.Method.FlowProgram;

                // Without a flow program, the run is one section from 0 to the stop time, with
                // flow and composition held at the method values.
                if ((fps == null) || (fps.Count == 0))
                {
                    sections.Add(new FlowSection(ti, fs, fs, percentB, percentB, curveB, percentC, percentC, curveC, percentD, percentD, curveD));
                }
                else
                {
                    // These variables carry the previous point: first the method's initial values
                    // at time 0, then each row's values in turn.
                    double ts = 0, startFlow = fs;
                            double startConcB = percentB, startConcC = percentC, startConcD = percentD;
                    int curveB2 = curveB, curveC2 = curveC, curveD2 = curveD;

                    foreach (FlowProgramData fp in fps)
                    {
                        double fpts = fp.Time;
                        double fpfl = fp.Flow;
                        double fpconB = (solventCount >= 2) ? fp.PercentB : -1;
                        double fpconC = (solventCount >= 3) ? fp.PercentC : -1;
                        double fpconD = (solventCount >= 4) ? fp.PercentD : -1;

                        // Each row closes a section that runs from the previous point's time to
                        // the row's time. Flow and concentrations ramp from the previous values to
                        // the row's values, using the previous point's curves. For example,
                        // initial flow 1.0, B 0, curve 0 and a row at 5 min with flow 1.0 and B 50
                        // give a 5-minute section with B rising from 0 to 50 linearly.
                        sections.Add(new FlowSection(fpts - ts, startFlow, fpfl, startConcB, fpconB, curveB2, startConcC, fpconC, curveC2, startConcD, fpconD, curveD2));

                        ts = fpts;
                        startFlow = fpfl;
                        startConcB = fpconB;
                        startConcC = fpconC;
                        startConcD = fpconD;
                        curveB2 = fp.CurveB;
                        curveC2 = fp.CurveC;
                        curveD2 = fp.CurveD;
                    }

                    // If the last row ends before the stop time, the remainder is added as a
                    // section holding the last row's values. With stop time 10 and a last row at
                    // 5, a constant 5-minute section follows.
                    if (ts < ti)
                    {
                        sections.Add(new FlowSection(ti - ts, startFlow, startFlow, startConcB, startConcB, curveB2, startConcC, startConcC, curveC2, startConcD, startConcD, curveD2));
                    }
                }

                // Section amounts are summed per line into the cached totals.
                foreach (FlowSection section in sections)
                {
                    double valueA, valueB, valueC, valueD;
                    section.CalcAmount(out valueA, out valueB, out valueC, out valueD);

                    _solventA_Amount += valueA;
                    _solventB_Amount += valueB;
                    _solventC_Amount += valueC;
                    _solventD_Amount += valueD;
                }

                // Marks the totals valid until the next Reset.
                _calc = true;
            }

            //==============================
            //  private class

            private class FlowSection
            {
                // in case of 1 L/min, 50% B
                //    10 min -> 0
                //     1 min -> 50
                //  0.01 min -> 5000

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                private int _timeSpan;
                /// <summary>
                /// Flow is stored multiplied by 1000, and time as an integer count of hundredths of
                /// a minute. CalcAmount divides the product back by 100 × 1000, so a section's
                /// total equals flow × minutes. For example, flow 1.0 for 10 min gives 1000 × 1000
                /// = 1,000,000, which divides back to 10.
                /// </summary>
                private double _startFlow;
                /// <summary>
                /// Concentrations are in percent, and -1 marks a line that is not in use.
                /// </summary>
                private double _startConcB, _startConcC, _startConcD;
                private double _endFlow;
                private double _endConcB, _endConcC, _endConcD;
                /// <summary>
                /// In CalcIso, curve 0 selects the closed-form linear sum and any other value
                /// selects the stepwise GradientCurveCalculator sum. CalcGrad always uses the
                /// stepwise sum.
                /// </summary>
                private int _curveB, _curveC, _curveD;

                /// <summary>
                /// Only the time span and the two flows are required. The optional parameters
                /// default to an absent line (-1) with curve 0.
                /// </summary>
                public FlowSection(double timeSpan, double startFlow, double endFlow, double startConcB = -1, double endConcB = -1, int curveB = 0, double startConcC = -1, double endConcC = -1, int curveC = 0, double startConcD = -1, double endConcD = -1, int curveD = 0)
                {
                    //  in case of timeSpan=60 flow=0.1 ( +100Ls)
                    //        60      0.1
                    // -----------   ---- = 0.006
                    //     1.0e4    1.0e3

                    _timeSpan = (int)(timeSpan * 1.0e+2);
                    // The time span above is truncated, not rounded, to whole hundredths of a
                    // minute. For example, 1.239 min becomes 123 steps, and 0.005 min becomes 0,
                    // so that section contributes nothing.
                    _startFlow = startFlow * 1.0e+3;
                    _endFlow = endFlow * 1.0e+3;

                    _startConcB = startConcB;
                    _endConcB = endConcB;
                    _curveB = curveB;

                    _startConcC = startConcC;
                    _endConcC = endConcC;
                    _curveC = curveC;

                    _startConcD = startConcD;
                    _endConcD = endConcD;
                    _curveD = curveD;
                }

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                public void CalcAmount(out double amountA, out double amountB, out double amountC, out double amountD)
                {
                    amountA = 0.0;
                    amountB = 0.0;
                    amountC = 0.0;
                    amountD = 0.0;

                    // A zero span, which includes any span under 0.01 min, leaves all four amounts
                    // at zero.
                    if (_timeSpan == 0)
                    {
                        return;
                    }

                    // Constant flow takes the iso path, where a linear composition change has a
                    // closed form. Changing flow sums every active line step by step.
                    if (_endFlow == _startFlow)
                    {
                        CalcIso(out amountA, out amountB, out amountC, out amountD);
                    }
                    else
                    {
                        CalcGrad(out amountA, out amountB, out amountC, out amountD);
                    }

                    // in case of Ls -> mL
                    amountA = amountA / (100 * 1000);
                    amountB = amountB / (100 * 1000);
                    amountC = amountC / (100 * 1000);
                    amountD = amountD / (100 * 1000);
                }

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                private void CalcIso(out double amountA, out double amountB, out double amountC, out double amountD)
                {
                    // Total scaled volume of the section at constant flow.
                    double total = _startFlow * _timeSpan;

                    amountA = total;
                    amountB = 0.0;
                    amountC = 0.0;
                    amountD = 0.0;

                    // Lines are computed in the order D, C, B. A negative start concentration
                    // skips the line and leaves it at 0.
                    if (_startConcD >= 0.0)
                    {
                        if (_curveD == 0)
                        {
                            amountD = CalcLinear(_timeSpan, _startFlow, _startConcD, _endConcD);
                        }
                        else
                        {
                            amountD = CalcCurve(_curveD, _timeSpan, _startFlow, _startConcD, _endConcD);
                        }
                    }

                    if (_startConcC >= 0.0)
                    {
                        if (_curveC == 0)
                        {
                            amountC = CalcLinear(_timeSpan, _startFlow, _startConcC, _endConcC);
                        }
                        else
                        {
                            amountC = CalcCurve(_curveC, _timeSpan, _startFlow, _startConcC, _endConcC);
                        }
                    }

                    if (_startConcB >= 0.0)
                    {
                        if (_curveB == 0)
                        {
                            amountB = CalcLinear(_timeSpan, _startFlow, _startConcB, _endConcB);
                        }
                        else
                        {
                            amountB = CalcCurve(_curveB, _timeSpan, _startFlow, _startConcB, _endConcB);
                        }
                    }

                    // A gets the remainder of the total. If B, C and D together exceed it, A
                    // becomes 0 and the overshoot comes out of B. If B cannot absorb it, B becomes
                    // 0 and C becomes total minus D, and if D alone exceeds the total, D is capped
                    // at the total and C is set to 0. For example, total 100 with B 30, C 50 and D
                    // 40 overshoots by 20, so B becomes 10.
                    double total2 = total - (amountB + amountC + amountD);
                    if (total2 < 0.0)
                    {
                        amountA = 0.0;

                        if (-total2 > amountB)
                        {
                            amountB = 0.0;
                            if (total < amountD)
                            {
                                amountC = 0.0;
                                amountD = total;
                            }
                            else
                            {
                                amountC = total - amountD;
                            }
                        }
                        else
                        {
                            amountB = amountB + total2;
                        }
                    }
                    else
                    {
                        amountA = amountA - (amountB + amountC + amountD);
                    }
                }

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                private void CalcGrad(out double amountA, out double amountB, out double amountC, out double amountD)
                {
                    double total = _startFlow * _timeSpan;
                    // Flow ramps linearly, so the total is the trapezoid area. Scaled flow 1000 to
                    // 2000 over 100 steps gives 1000 × 100 + 1000 × 100 / 2 = 150,000.
                    total = total + ((_endFlow - _startFlow) * _timeSpan) / 2.0;

                    amountA = total;
                    amountB = 0.0;
                    amountC = 0.0;
                    amountD = 0.0;

                    if (_startConcD >= 0.0)
                    {
                        // Each line is a left-endpoint sum over the 0.01-minute steps. The flow at
                        // step i is interpolated between the start and end flow, and the curve
                        // value at step i is applied to it as a percentage. Unlike CalcIso, curve
                        // 0 also goes through GradientCurveCalculator here.
                        for (int i = 0; i < _timeSpan; ++i)
                        {
                            double flow = _startFlow + (_endFlow - _startFlow) * ((double)(i) / (double)(_timeSpan));

                            double val = GradientCurveCalculator.GetGradientCurve(i, _curveD, 0.0, _startConcD, _timeSpan, _endConcD);
                            amountD = amountD + (flow * (val / 100.0));
                        }
                    }

                    if (_startConcC >= 0.0)
                    {
                        for (int i = 0; i < _timeSpan; ++i)
                        {
                            double flow = _startFlow + (_endFlow - _startFlow) * ((double)(i) / (double)(_timeSpan));

                            double val = GradientCurveCalculator.GetGradientCurve(i, _curveC, 0.0, _startConcC, _timeSpan, _endConcC);
                            amountC = amountC + (flow * (val / 100.0));
                        }
                    }

                    if (_startConcB >= 0.0)
                    {
                        for (int i = 0; i < _timeSpan; ++i)
                        {
                            double flow = _startFlow + (_endFlow - _startFlow) * ((double)(i) / (double)(_timeSpan));

                            double val = GradientCurveCalculator.GetGradientCurve(i, _curveB, 0.0, _startConcB, _timeSpan, _endConcB);
                            amountB = amountB + (flow * (val / 100.0));
                        }
                    }

                    // Clamps A, B, C and D to the total in the same way as CalcIso.
                    double total2 = total - (amountB + amountC + amountD);
                    if (total2 < 0.0)
                    {
                        amountA = 0.0;

                        if (-total2 > amountB)
                        {
                            amountB = 0.0;
                            if (total < amountD)
                            {
                                amountC = 0.0;
                                amountD = total;
                            }
                            else
                            {
                                amountC = total - amountD;
                            }
                        }
                        else
                        {
                            amountB = amountB + total2;
                        }
                    }
                    else
                    {
                        amountA = amountA - (amountB + amountC + amountD);
                    }
                }

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                private double CalcLinear(int timeSpan, double startFlow, double startConc, double endConc)
                {
                    // Closed form for a linear concentration change at constant flow: flow × time
                    // × (start + end) / 200. For example, scaled flow 1000 over 1000 steps with B
                    // going from 0 to 50 gives 250,000, which CalcAmount turns into 2.5.
                    double amount = (startFlow * (startConc / 100.0) * timeSpan);
                    amount = amount + (startFlow * ((endConc - startConc) / 100.0) * timeSpan) / 2.0;

                    return amount;
                }

                /*✲✲✲------------------------------------------------------------------------------------------✲✲✲*/
                private double CalcCurve(int curve, int timeSpan, double startFlow, double startConc, double endConc)
                {
                    double amount = 0.0;

                    // Left-endpoint sum with one sample per 0.01-minute step, i from 0 to timeSpan
                    // − 1, at constant flow. The value GradientCurveCalculator returns is treated
                    // as a percentage.
                    for (int i = 0; i < timeSpan; ++i)
                    {
                        double val = GradientCurveCalculator.GetGradientCurve(i, curve, 0.0, startConc, timeSpan, endConc);
                        amount = amount + (startFlow * (val / 100.0));
                    }

                    return amount;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Holds static pump helpers. The private constructor keeps the class from being instantiated.
    /// </summary>
    internal class PumpCommonMethod
    {
        private PumpCommonMethod() { }

        /// <summary>
        /// Delegates straight to ValveType and returns its text for the given solenoid valve model.
        /// </summary>
        internal static string GetSolenoidValveText(EnumSolenoidValveType solenoidValveModel)
        {
            return ValveType.GetSolenoidValveText(solenoidValveModel);
        }
    }
}
