/*
 * Drives one pump module through the shared driver base class. It keeps its configuration, method,
 * trace and solvent-consumption state in step with whichever data the base class reports as
 * changed. Configuration changes reload the property descriptions and the trace info. Method
 * changes, and edits to properties that affect solvent use, rebuild the solvent calculator input.
 * Trace stop times come from the system setting, the method or the time program, depending on an
 * optional setting. Audit-trail text is produced by loading old and new settings into separate
 * throwaway instances and comparing their reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using LC80 = Calvetix.LCDriver.LCBase;
using static Calvetix.LCDriver.CommonData.OptionalSettings;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LC2030.Pump.AuditTrail;

namespace Calvetix.LCDriver.LC2030.Pump
{
    public class ProcessIF : UCProcessIFBase<ConfigData, MethodData, ConfigPropertyManager, MethodPropertyManager, MethodReportManager >
    {
        /// <summary>
        /// Read-only views of the base class data so that helpers in this assembly, such as the
        /// solvent calculator resources, can reach the current configuration and method.
        /// </summary>
        internal ConfigData Config { get { return this._configData; } }
        internal MethodData Method { get { return this._methodData; } }
        const int FULL_PERCENT = 100;        //100%

        /// <summary>
        /// Resource wrappers that expose the configuration and method data through the base class's
        /// property managers; each gets its data source in the matching change handler.
        /// </summary>
        private ConfigResources _configResources;
		private MethodResources _methodResources;
        private TraceRunInfo _traceInfo;

        /// <summary>
        /// Estimates solvent consumption; its input is rebuilt from the whole method whenever a
        /// relevant method value changes, and its stop time follows the system stop time.
        /// </summary>
        private LC80.SolventCalculator _solventCalculator;
        internal LC80.SolventCalculator Solvent { get { return _solventCalculator; } }
        private SolventCalculatorResources _solventCalculatorResources;

        /// <summary>
        /// 構築子
        /// </summary>
        public ProcessIF()
        {
            // Each resource wrapper is bound to the base property manager it reads through, so it
            // must be created after the base constructor has set those managers.
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = base._configManager;
			
			this._methodResources = new MethodResources();
            this._methodResources.PropertyManager = base._propManager;

            this._traceInfo = new TraceRunInfo();
            this._solventCalculator = new LC80.SolventCalculator();
            this._solventCalculatorResources = new SolventCalculatorResources(this);
        }

        protected override void OnConfigDataChanged()
        {
            // Trace info receives the new configuration before any property descriptions are
            // reloaded, so trace counts reflect the current model.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();

            // The model is set before LoadPropertyDescription because the descriptions loaded
            // depend on it.
            base._configManager.Model = this._configData.Model;
            base._configManager.LoadPropertyDescription();

            this._configResources.DataSource = base._configData;

            //Methodのパラメータの初期化
            base._propManager.Model = this._configData.Model;
            // Pressure unit, valve presence, valve model and each valve's connected port are
            // copied before the reload below, because the method property descriptions are built
            // from them.
            base._propManager.PressureUnitType = this._configData.PressureUnit;
            base._propManager.Valve_Installed = this._configData.ValveInstalled;
            base._propManager.Valve_Model = this._configData.Valve_Model;
            base._propManager.Valve1_ConnectedPortType = this._configData.Valve1_ConnectedPort;
            base._propManager.Valve2_ConnectedPortType = this._configData.Valve2_ConnectedPort;
            base._propManager.Valve3_ConnectedPortType = this._configData.Valve3_ConnectedPort;

            base._propManager.LoadPropertyDescription();

            // The solvent calculator identifies its component by the configured type.
            this._solventCalculator.ComponentID = this.Config.Type;
        }

        protected override void OnMethodDataChanged()
        {
			// A method change rebuilds the solvent calculator input from the entire method, not
			// from one property.
			this._methodResources.DataSource = this._methodData;

            SolventCalculatorInfoCreator creator = new SolventCalculatorInfoCreator();
            this._solventCalculator.SolventCalculatorInfo = creator.Create(this.Method);
        }

        protected override void OnNotfyMethodPropertyChanged(string id)
        {
            // Flow, composition and stop time properties affect solvent consumption, so only these
            // rebuild the calculator input. Other properties are ignored.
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
                    SolventCalculatorInfoCreator creator = new SolventCalculatorInfoCreator();
                    this._solventCalculator.SolventCalculatorInfo = creator.Create(this.Method);
                    break;
                default:
                    break;
            }
        }

        //---Aux Trace---
        protected override int NumAuxTraces
        {
            // The aux trace count is taken directly from the trace info, which follows
            // configuration changes.
            get	{ return this._traceInfo.NumAuxTraces; }
        }

        protected override IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber)
        {
            // When method stop time is disabled, the trace stop time is recomputed on every
            // request, so it reflects the latest system stop time and time program.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                this.UpdateTraceInfoStopTime();
            }

            return this._traceInfo.GetAuxTraceRunInfo(traceNumber);
        }

        /// <summary>
        /// Calculate the trace stop time. 
        /// The calculated value is reflected in the property of TraceRunInfo.
        /// </summary>
        private void UpdateTraceInfoStopTime()
        {
            // System's setting is a priority.
            if (Math.Abs(base.SystemStopTime - 0) > LC_Constant.DoubleEpsilon)
            {
                this._traceInfo.StopTime = this.SystemStopTime;
                return;
            }

            // An empty time program gives the default stop time. Otherwise the last non-null
            // entry's time plus the default is used: with a last entry at 10 minutes, the stop
            // time is 10 plus the default. If every entry is null, StopTime is left unchanged.
            if (this._methodData.TimeProgram.Count == 0)
            {
                this._traceInfo.StopTime = LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
            else if (this._methodData.TimeProgram.Where(item => ((object)item != null)).Count() > 0)
            {
                this._traceInfo.StopTime = this._methodData.TimeProgram.Where(item => ((object)item != null)).Last().Time + LC_Constant.DEFAULT_SYSTEMSTOPTIME;
            }
        }

        /// <summary>
        /// It acquires StopTime value.
        /// </summary>
        /// <returns>StopTime</returns>
        protected override double GetStopTime()
        {
            // With method stop time disabled this returns 0 rather than the method's value, and
            // trace stop times come from UpdateTraceInfoStopTime instead.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                return 0;
            }
            return this._methodData.StopTime;
        }

        protected override void OnSystemStopTimeChanged()
        {
            // A new system stop time goes to both the trace info and the solvent calculator, so
            // traces and consumption estimates use the same end time.
            this._traceInfo.StopTime = base.SystemStopTime;
            this._solventCalculator.SystemStopTime = base.SystemStopTime;
        }

        protected override IUCResources GetResources(string identifier)
        {
            // Null or empty identifiers return null. "SolventCalculator" maps to this module's own
            // resources, and every other identifier is left to the base class.
            if (string.IsNullOrEmpty(identifier))
            {
                return null;
            }

            if (identifier == "SolventCalculator")
            {
                return this._solventCalculatorResources;
            }

            return base.GetResources(identifier);
        }

        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        protected override IUCResources MethodResources
        {
            get { return this._methodResources; }
        }

		
        protected override void CreateExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {

            // Trace numbers are 1-based and run up to NumExpectedTraces; with 3 expected traces, 0
            // and 4 both throw.
            if (traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            base.CreateExpectedTraceScaling(traceNumber, out scaleType, out minScaleRange, out maxScaleRange);
        }

        protected override bool CreateExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            time = null;
			data = null;

			// With no configuration loaded this returns false, leaving both outputs null, before
			// the trace number is checked.
			if (this._configData == null)
			{
				return false;
			}

			if (traceNumber < 1 || this._traceInfo.NumExpectedTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException("trace number is out of range.", true);
            }

            // The 1-based trace number is converted to a zero-based list index; the `as` cast
            // yields null if the entry is not an ExpectedTraceInfoHelper.
            var traceInfo = (this._traceInfo.ExpectedTraceInfo[traceNumber - 1]) as ExpectedTraceInfoHelper;

            return TraceDataCreator.CreateExpectedTraceData(this._configData, this._methodData, traceInfo, out time, out data);
        }

		/// <summary>
		/// Returns null for trace types that are not pump traces. Otherwise the first command comes
		/// from the method's initial flow and composition at time 0, followed by one command per
		/// flow program entry.
		/// </summary>
		private List<ExpectedTraceDataHelper.CommandData> CreateCommandList(DataFactory.EnumExpectedTraceType traceType)
		{
			if(!this.IsPumpTrace(traceType))
			{
				return null;
			}

			List<ExpectedTraceDataHelper.CommandData> returnValue = new List<ExpectedTraceDataHelper.CommandData>();
			ExpectedTraceDataHelper.CommandData command = this.CreateCommandValue(traceType, new FlowProgramData(0, this._methodData.Flow, this._methodData.PercentB, this._methodData.PercentC, this._methodData.PercentD, this._methodData.CurveB, this._methodData.CurveC, this._methodData.CurveD));
			returnValue.Add(command);
			foreach(FlowProgramData flowProgram in this._methodData.FlowProgram)
			{
				// An entry that makes CreateCommandValue throw ArgumentException, such as a null
				// entry, is skipped so that the rest of the program is still listed.
				try
				{
					command = this.CreateCommandValue(traceType, flowProgram);
					returnValue.Add(command);
				}
				catch (ArgumentException)
				{
				}
			}

			return returnValue;
		}

		private ExpectedTraceDataHelper.CommandData CreateCommandValue(DataFactory.EnumExpectedTraceType expectedTraceType, FlowProgramData flowProgramData)
		{
			// Throws for null data or for a trace type other than the five pump types; both are
			// ArgumentExceptions, which CreateCommandList catches.
			if (flowProgramData == null)
			{
				throw ExceptionHelper.CreateArgumentException("Flow program data is null.", "flowProgramData", true);
			}

			switch (expectedTraceType)
			{
				case DataFactory.EnumExpectedTraceType.PumpConcA:
					this.CalcPercentA(flowProgramData);
					break;
				case DataFactory.EnumExpectedTraceType.PumpConcB:
					int interpolationTypeB = flowProgramData.CurveB;
					this.GetExpectedTraceDataHelper(flowProgramData.CurveB);
					break;
				case DataFactory.EnumExpectedTraceType.PumpConcC:
					int interpolationTypeC = flowProgramData.CurveC;
					this.GetExpectedTraceDataHelper(flowProgramData.CurveC);
					break;
				case DataFactory.EnumExpectedTraceType.PumpConcD:
					int interpolationType = flowProgramData.CurveD;
					this.GetExpectedTraceDataHelper(flowProgramData.CurveD);
					break;
				case DataFactory.EnumExpectedTraceType.PumpFlow:
					break;
				default:
					throw ExceptionHelper.CreateArgumentException("Expected trace type is invalid type (Not Pump's expected trace type.).", "traceType", true);
			}

			// The command carries the entry's time and flow with flat interpolation.
			return new ExpectedTraceDataHelper.CommandData(flowProgramData.Time, flowProgramData.Flow, ExpectedTraceDataHelper.EnumInterpolationType.Flat, 0);
		}

		private ExpectedTraceDataHelper.EnumInterpolationType GetExpectedTraceDataHelper(int curve)
		{
			ExpectedTraceDataHelper.EnumInterpolationType curveType = ExpectedTraceDataHelper.EnumInterpolationType.Flat;

			// A curve value of 0 maps to flat interpolation; any other value maps to the pump
			// curve type.
			if (curve == 0)
			{
				curveType = ExpectedTraceDataHelper.EnumInterpolationType.Flat;
			}
			else
			{
				curveType = ExpectedTraceDataHelper.EnumInterpolationType.PumpCurve;
			}

			return curveType;
		}

		private double CalcPercentA(FlowProgramData flowProgramData)
		{
			double PercentA = 0;
			// In LPGE mode, A is the remainder after B, C and D: B=30, C=20 and D=10 give 100 − 60
			// = 40. In ISO mode, A is always 100. Any other mode gives 0.
			switch (this._methodData.OperationMode)
			{
				case EnumPumpMode.LPGE:
					PercentA = FULL_PERCENT - (flowProgramData.PercentB + flowProgramData.PercentC + flowProgramData.PercentD);
					break;
				case EnumPumpMode.ISO:
					PercentA = FULL_PERCENT;
					break;
			}

			return PercentA;
		}

		private bool IsPumpTrace(DataFactory.EnumExpectedTraceType traceType)
		{
			// Only the four concentration types and the flow type count as pump traces.
			bool returnValue = false;
			switch (traceType)
			{
				case DataFactory.EnumExpectedTraceType.PumpConcA:
				case DataFactory.EnumExpectedTraceType.PumpConcB:
				case DataFactory.EnumExpectedTraceType.PumpConcC:
				case DataFactory.EnumExpectedTraceType.PumpConcD:
				case DataFactory.EnumExpectedTraceType.PumpFlow:
					returnValue = true;
					break;
				default:
					returnValue = false;
					break;
			}
			return returnValue;
		}

		#region  AuditTrail

        /// <summary>
        /// Convert setting to report for AuditTrail
        /// </summary>
        /// <param name="settingXML"></param>
        /// <returns></returns>
        private Calvetix.LCDriver.DataHelper.ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // A separate instance parses the settings, so producing an audit report never replaces
            // this instance's configuration or method.
            ProcessIF auditProcessIF = new ProcessIF();
            // The configuration comes from the current method's ConfigurationXml, so both old and
            // new settings are reported against the same configuration; with no method loaded,
            // from the ConfigurationXml the settings carry.
            object parsed = this._methodData;
            if (parsed == null)
            {
                XmlUtil.TryParse(settingXML, MethodData.Serializer, out parsed);
            }
            // Configuration is applied before the method settings, and the report is read only
            // after both are loaded.
            auditProcessIF.SetConfigSettings(parsed is MethodData
                ? ((MethodData)parsed).ConfigurationXml : null);
            auditProcessIF.SetMethodSettings(settingXML);

            return auditProcessIF.GetReportDataForAuditTrail();
        }

        #region UIにバインドする場合は以下のメソッドを有効にしてください

        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            // Old and new settings are converted the same way, so the audit application compares
            // two reports built against one configuration.
            var oldAuditData = ConvertSettitngToReprotForAuditTrail(oldSettings);
            var newAuditData = ConvertSettitngToReprotForAuditTrail(newSettings);

            var auditTrailApp = new AuditTrailApplication(new MethodAuditCreatorFactory());
            return auditTrailApp.GetAuditTrailString(oldAuditData, newAuditData);
        }

        public override string GetMethodSettingsAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same as the string form, but the audit application returns XML.
            var oldAuditData = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            var newAuditData = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            var auditTrailApp = new AuditTrailApplication(new MethodAuditCreatorFactory());
            return auditTrailApp.GetAuditTrailXML(oldAuditData, newAuditData);
        }

        #endregion

        #endregion

        protected override XmlSerializer GetConfigDataSerializer()
        {
            // The base class uses these data-class serializers to read and write configuration and
            // method XML.
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetMethodDataSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
