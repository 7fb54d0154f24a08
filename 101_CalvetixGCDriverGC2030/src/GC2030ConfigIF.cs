/*
 * Exposes the GC2030 configuration to Universal Control and GC-driver callers by reading
 * ConfigData, which is inherited from the ConfigIF base class. The constructor gives the base a
 * new config data object, a report factory, an audit-trail factory and a logger. Every later query
 * reads ConfigData instead of keeping its own copies. Trace queries map 1-based trace numbers onto
 * lists fetched from the config data on each call. Monitor traces number the chromatogram traces
 * first and the status traces after them. The trace, injector and sequence-mode queries log entry
 * and exit, and the exit is logged in a finally block so it runs on an early return or an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030.Audit;
using Calvetix.GCDriver.GC2030.Report.Config;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericReport;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCInformation;
using Calvetix.GCUCDriver;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GC2030 {
    public class GC2030ConfigIF 
        : ConfigIF<GCZConfigData>
        , IUCConfigIFInjector
        , IUCConfigIFChromTrace
        , IUCConfigIFAuxTrace
        , IUCConfigIFMonitorTrace
        , IUCConfigIFExpectedTrace
        , IUCConfigIFSequenceProcessModes
        , IGCConfigIF
        , IGCConfigIFInjector
        , IGCConfigIFModules {

        /// <summary>
        /// The audit-trail factory gets its own normal-report factory, separate from the report
        /// factory passed as the second argument.
        /// </summary>
        public GC2030ConfigIF()
        : base(new GCZConfigData(),
               new GC2030ConfigReportFactory(),
               new GC2030AuditTrailFactory<GCZConfigData>(new GC2030ConfigReportFactoryNormal()),
               new GC2030Logger()) {
        }

        #region IUCConfigIFInjector メンバ

        /// <summary>
        /// When no config data is set, the out parameter is null, and the finally block still logs
        /// the exit on that early return.
        /// </summary>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo) {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                if (ConfigData == null) {
                    injectorInfo = null;
                    return;
                }

                injectorInfo = ConfigData.CreateInjInfo();

            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        #endregion


        #region IUCConfigIFSequenceProcessModes メンバ

        /// <summary>
        /// Normal mode is reported through bSupportNormalMode, so eSupportedModes names only the
        /// overlap mode. The default mode is normal sequence processing.
        /// </summary>
        public void GetSequenceProcessingMode(out Calvetix.UniversalControl.ConfigInterfaces.ESequenceProcessModes eSupportedModes, out Calvetix.UniversalControl.ConfigInterfaces.ESequenceProcessModes eDefaultMode, out bool bSupportNormalMode) {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                eDefaultMode = ESequenceProcessModes.eNormalSequence;

                //両方ともサポートしている
                eSupportedModes = ESequenceProcessModes.eNextSampleOverlap;

                bSupportNormalMode = true;
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }

        }

        #endregion


        #region IUCConfigIFChromTrace メンバ

        public void GetChromTraceInfo(int traceNumber, out IUCChromTraceInfo traceConfig) {

            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var chromInfo = ConfigData.GetChromTraceInfoList();
                // Trace numbers are 1-based. With three chromatogram traces, trace 1 reads index 0
                // and trace 4 yields null instead of indexing past the list.
                traceConfig = (traceNumber <= chromInfo.Count()) ? chromInfo[traceNumber - 1].ToUCChromInfo() : null;
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public int GetTotalNumberOfChromTraces() {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var chromInfo = ConfigData.GetChromTraceInfoList();
                return chromInfo.Count();
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion


        #region IUCConfigIFAuxTrace メンバ

        public void GetAuxTraceInfo(int traceNumber, out IUCAuxTraceInfo traceConfig) {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                // Aux traces index the status list fetched with argument 1, and the same 1-based
                // rule applies: a number past the count yields null.
                var auxInfo = ConfigData.GetStatusTraceInfoList(1);
                traceConfig = (traceNumber <= auxInfo.Count()) ? auxInfo[traceNumber - 1].ToUCAUXInfo() : null;
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public int GetTotalNumberOfAuxTraces() {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var auxInfo = ConfigData.GetStatusTraceInfoList(1);
                return auxInfo.Count();
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion


        #region IUCConfigIFMonitorTrace メンバ

        public void GetMonitorTraceInfo(int traceNumber, out IUCMonitorTraceInfo traceConfig) {

            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var chromInfo = ConfigData.GetChromTraceInfoList();
                if (traceNumber <= chromInfo.Count()) {
                    traceConfig = chromInfo[traceNumber - 1].ToUCMonitorInfo();
                } else {
                    // A number beyond the chromatogram traces indexes the status list after the
                    // chromatogram count is subtracted. With 2 chromatogram and 3 status traces,
                    // trace 4 reads monInfo[1], and trace 6 exceeds 5 and yields null.
                    var monInfo = ConfigData.GetStatusTraceInfoList(chromInfo.Count() + 1);
                    traceConfig = traceNumber <= chromInfo.Count() + monInfo.Count() ?
                          monInfo[traceNumber - chromInfo.Count() - 1].ToUCMonitorInfo() : null;
                }
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public int GetTotalNumberOfMonitorTraces() {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var chromInfo = ConfigData.GetChromTraceInfoList();
                // The total uses the same status-list argument as GetMonitorTraceInfo, so each
                // number from 1 up to this total resolves to a trace there.
                var monInfo = ConfigData.GetStatusTraceInfoList(chromInfo.Count() + 1);
                return chromInfo.Count() + monInfo.Count();
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion


        #region IUCConfigIFExpectedTrace メンバ

        public void GetExpectedTraceInfo(int traceNumber, out IUCExpectedTraceInfo traceConfig) {

            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var expInfo = ConfigData.GetExpectedTraceInfoList();
                // This uses the same 1-based lookup as the chromatogram traces; past the count the
                // result is null.
                traceConfig = (traceNumber <= expInfo.Count()) ? expInfo[traceNumber - 1].ToUCExpectedTraceInfo() : null;
            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        public int GetTotalNumberOfExpectedTraces() {
            try {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                var expInfo = ConfigData.GetExpectedTraceInfoList();
                return expInfo.Count();

            } finally {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }
        #endregion

        public override IUCConfigModuleDescription[] SubModuleDescriptions {
            get {
                var list = ConfigData.CreateSubModuleDescription();
                // An empty description list is reported as null rather than as an empty array.
                if (list.Count() <= 0) {
                    return null;
                }
                return list.ToArray();
            }
        }

        #region IGCConfigIFModules メンバ

        public List<GCModuleInfo> GetModulesInfo() {
            return ConfigData.GetModulesInfo();
        }

        #endregion

        #region IGCConfigIFInjector メンバ

        /// <summary>
        /// This overload returns the driver's own injector list directly. The out-parameter
        /// overload instead builds a UC injector info and checks for missing config data.
        /// </summary>
        public List<GCInjectorInfo> GetInjectorInfo() {
            return ConfigData.GetInjectorInfo();
        }

        #endregion
        #region Method

        /// <summary>
        /// Returns 3 decimal places only for bar with the added digit, and 2 for every other
        /// unit and precision.
        /// </summary>
        public int GetPressureUnitDigits() {
            // Both the unit and the digit setting come from the general section's PressUnitMax
            // entry.
            GCPressureUnitMax max = ConfigData.GCGeneral.PressUnitMax;

            if ((max.PressUnit.GetEnumValue() == EPressureUnit.Bar) &&
                (max.PressDigits.GetEnumValue() == EPressureUnitDidits.Add)) {
                return 3;
            } else {
                return 2;
            }
        }

        #endregion
    }
}
