using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCUCKeyValue;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GC2030GasFlowCalc;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GC2030
{
    ///////////////////////////////////////////////////////////////////

    public class GC2030ProcessIF 
        : ProcessIF<GCZMethodData>, IUCProcessIFInjector, IUCProcessMethodVolume, IUCProcessIFOverlap, IUCProcessIFAutosampler
        , IUCProcessIFChromTrace
        , IUCProcessIFAuxTrace
        , IUCProcessIFExpectedTrace
        , IUCProcessIFMethod

        , IUCProcessDeviceGroupRuntime

        , IGCProcessIFValidate
        , IGCProccessIFGasFlowCalc 
        , IGCProcessIF
    {

        /// <summary>
        /// Builds the method data, report, audit and logger through the base class first, so
        /// MethodData and its ConfigData already exist when the resolver below reads the
        /// configuration ID.
        /// </summary>
        public GC2030ProcessIF()
            : base(new GCZMethodData(), new Report.Method.GC2030MethodReportFactory(), new Audit.GC2030MethodAuditTrailFactory(), new GC2030Logger())
        {
            // The default value provider is created once per instance and reused by
            // GetDefaultMethodSettings and CreateGasFlowAdjusted, so both adjust methods from the
            // same source of defaults.
            var defaultValueProvideFactory = new Calvetix.GCDriver.GC2030GasFlowCalc.DefaultValueProviderFactory();
            _defaultValueProvider = defaultValueProvideFactory.Create();

            // The resolver takes the configuration ID as it is at construction time; it is not
            // rebuilt here if the configuration changes later.
            var resolver = new GCZMethodResolver(_defaultValueProvider, this.MethodData.ConfigData.GetID());
            SetMethodResolver(resolver);

        }


        /// <summary>
        /// [BPS9-T10756] Recovery method each autosapler type.
        /// </summary>
        IValueProvider _defaultValueProvider;
        
        /// <summary>
        /// Configuration data model
        /// </summary>
        private GCZConfigData ConfigData
        {
            get
            {
                return MethodData.ConfigData;
            }
        }

        public static readonly string MANUFACTURER_DEVICE_GROUP_ID = "CalvetixGC";

        #region IUCProcessIFInjector メンバ

        /// <summary>
        /// Get the default method data xml created with the data model; Get the default method setting
        /// </summary>
        /// <param name="xmlMethodSettings">[out] Default setting for OpenFile()</param>
        /// <exception cref="Calvetix.UniversalControl.Exceptional.IUCException">No exception.</exception>
        public override void GetDefaultMethodSettings(out string xmlMethodSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                // [BPS10-T10335] Create new method xml adjusted by each injector.
                
                //Create defalt method data xml.
                var valueAbst = MethodData.GetDefault();
                // CreateChanged returns a new object; when the result is not an IMethodData, the
                // base class default is returned and no adjustment is made.
                var methodData = MethodData.CreateChanged(valueAbst) as IMethodData;
                if (methodData == null)
                {
                    base.GetDefaultMethodSettings(out xmlMethodSettings);
                    return;
                }

                // Adjust new method.
                var adjustedValueProvider = _defaultValueProvider.CreateChanged(methodData);
                // Only method data that can be initialized from a value provider is adjusted; any
                // other type is serialized unchanged.
                var initializedMethod = methodData as IIDDataInitializedByValueProvider;
                if (initializedMethod != null)
                {
                    // The adjusted provider is derived from this method data, so the defaults it
                    // supplies follow the current configuration rather than fixed values.
                    initializedMethod.InitializeBy(adjustedValueProvider);
                }
       
                // Output to xml.
                xmlMethodSettings = methodData.GetXmlValue();

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }

        }

        /// <summary>
        /// Get the interface to resource array associated with the specified data or item; Create a UspUCResources instance and get its interface if not profound in the collection
        /// </summary>
        /// <param name="identifier">Resource data identifier to be obtained; specifies a stream or a table</param>
        /// <param name="resources">Output resource data instance; The resource table of the specified identifier</param>
        /// <exception cref="Calvetix.UniversalControl.Exceptional.IUCException">Driver internal exception</exception>
        public override void GetResourceInterface(string identifier, out IUCResources resources)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Trace);

                // This settings object is created but not read in this method.
                var setting = new GC2030OptionalSettings();
                
                //When the identifier was declared in configuration data.
                if (MethodData.GetIdentifiers().Contains(identifier))
                {
                    resources = MethodData.GetResources(identifier);
                    return;
                }
                //When the identifier is CompatibleData
                else if(identifier == GCXCompatibleData.DATA_ID)
                {
                    // The compatible data is wrapped around the current detector methods on each
                    // call rather than cached.
                    var compatibleData = new GCXCompatibleData(MethodData.DetsMethod);

                    resources = new UCResources(new DefaultValueConverter(), compatibleData);
                    return;
                }

                // Any identifier not matched above is passed to the base class, which sets
                // resources.
                base.GetResourceInterface(identifier, out resources);
                
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Trace);
            }

        }

        /// <summary>
        /// Get the interface to the injector information related to the injector ID to be handled; generate an instance of the injector information and get its interface
        /// </summary>
        /// <param name="injectorInfo">[out] Injector information related to the injector ID to be handled</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);
                // When no method is set, a null injector info is returned and no exception is
                // thrown.
                if (this.MethodData == null)
                {
                    this.Logger.LogMessage(ELogLevel.Error, "No method was set.");

                    injectorInfo = null;
                    return;
                }

                injectorInfo = MethodData.ConfigData.CreateInjInfo();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        /// <summary>
        /// Get the vial number default for the specified injector ID
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="vial">[out] Default vial number</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void GetDefaultVial(string injectorID, out string vial)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var gcZInjId = new GC2030InjectorID(injectorID);
                // An unrecognized injector ID still yields vial "1", so callers always receive a
                // usable default.
                if (!gcZInjId.IsValid())
                {
                    this.Logger.LogMessage(ELogLevel.Info, "Non-adapted injector ID:" + injectorID);

                    vial = "1";
                    return;
                }

                // The injector ID has already been validated, but GetVialInfo still returns null
                // when MethodData or ConfigData is missing, and GetDefaultNo would then throw.
                var vialInfo = this.GetVialInfo(injectorID);

                vial = vialInfo.GetDefaultNo().ToString();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        /// <summary>
        /// Returns null for an invalid injector ID or when no configuration exists; every caller
        /// treats null as "no limits known".
        /// </summary>
        private IVolumeInfo GetVolumeInfo(string injectorID)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var gcZInjId = new GC2030InjectorID(injectorID);
                if (!gcZInjId.IsValid())
                {
                    this.Logger.LogMessage(ELogLevel.Info, "Non-adapted injector ID:" + injectorID);

                    return null;
                }

                if ((this.MethodData == null) || (this.MethodData.ConfigData == null))
                {
                    this.Logger.LogMessage(ELogLevel.Info, "No method was set.");

                    return null;
                }

                // The injector ID is reduced to its line number because volume limits are stored
                // per injection line in the configuration.
                var lineNo = gcZInjId.GetLineNo();
                return this.MethodData.ConfigData.GetVolumeInfo(lineNo);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        /// <summary>
        /// [GCZ004-B4609] to share the duplicated process
        /// </summary>
        /// <param name="injectorID"></param>
        /// <returns></returns>
        private IVialInfo GetVialInfo(string injectorID)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var gcZInjId = new GC2030InjectorID(injectorID);
                if (!gcZInjId.IsValid())
                {
                    this.Logger.LogMessage(ELogLevel.Info, "Non-adapted injector ID:" + injectorID);
                    return null;
                }

                if ((this.MethodData == null) || (this.MethodData.ConfigData == null))
                {
                    this.Logger.LogMessage(ELogLevel.Info, "No method was set.");
                    return null;
                }

                var lineNo = gcZInjId.GetLineNo();
                // Vial info is read from the method data, not from ConfigData as volume info is,
                // so vial limits follow the method settings.
                return this.MethodData.GetVialInfo(lineNo);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
        

        /// <summary>
        /// [GCZ004-B4609] Method is changed to get volume from each method.
        /// </summary>
        /// <param name="injectorID"></param>
        /// <param name="volume"></param>
        /// <param name="volumeUnits"></param>
        public void GetDefaultVolume(string injectorID, out double volume, out string volumeUnits)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var volumeInfo = this.GetVolumeInfo(injectorID);
                // With no volume info the result is 0 and an empty unit string instead of an
                // exception.
                volume = (volumeInfo != null) ? volumeInfo.GetDefault() : 0d;
                volumeUnits = (volumeInfo != null) ? volumeInfo.GetUnit() : string.Empty;

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        /// <summary>
        /// Get a description of the valid range of valid vial volume for the specified injector ID
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="shortLabel">[out] Short label strings representing the range of values</param>
        /// <param name="completeMessage">[out] Message string representing the range of values</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);
                
                var vialInfo = this.GetVialInfo(injectorID);
               
                // The short label and the complete message get the same description text.
                shortLabel = (vialInfo != null) ? vialInfo.GetVaildDescription() : string.Empty;
                completeMessage = (vialInfo != null) ? vialInfo.GetVaildDescription() : string.Empty;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }


        /// <summary>
        /// Get a description of the valid range of valid injection volume for the specified injector ID
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="shortLabel">[out] Short label strings representing the range of values</param>
        /// <param name="completeMessage">[out] Message string representing the range of values</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string completeMessage)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var volumeInfo = this.GetVolumeInfo(injectorID);

                shortLabel = (volumeInfo != null) ? volumeInfo.GetVaildDescription() : string.Empty;
                completeMessage = (volumeInfo != null) ? volumeInfo.GetVaildDescription() : string.Empty;

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }


        /// <summary>
        /// Increment the vial less than the valid range was as new vial number, return also the vial number is not valid flag
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="currentVial">Vial number before change</param>
        /// <param name="incrementBy">Value to increment vial position number</param>
        /// <param name="nextVial">[out] New vial number</param>
        /// <returns>The increment of vial number, the result false if it does not exist; false the valid vial number</returns>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var vialInfo = this.GetVialInfo(injectorID);
                // Returns false with an empty vial only when no vial info is found; a bounds check
                // on the result, if any, is left to GetNextVial.
                if (vialInfo == null)
                {
                    nextVial = string.Empty;
                    return false;
                }
                else
                {
                    nextVial = vialInfo.GetNextVial(currentVial, incrementBy);
                    return true;
                }

            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }


        /// <summary>
        /// Validate the injection volume for the specified injector ID
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="vialVolume">Injection volume to be checked</param>
        /// <param name="vial">Vial number</param>
        /// <param name="error">[out] Error message</param>
        /// <returns>true if the injection volume is valid</returns>
        public bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var volumeInfo = this.GetVolumeInfo(injectorID);
                // An unknown injector or a missing configuration counts as invalid but gives an
                // empty error message.
                if (volumeInfo == null)
                {
                    error = string.Empty;
                    return false;
                }

                return volumeInfo.Validate(vialVolume, vial, out error);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }


        /// <summary>
        /// Validate the vial number for the specified injector ID
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="vial">Vial number to be checked</param>
        /// <param name="error">[out] Error message</param>
        /// <returns>true if the vial number is valid</returns>
        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var vialInfo = this.GetVialInfo(injectorID);
                if (vialInfo == null)
                {
                    error = string.Empty;
                    return false;
                }

                return vialInfo.Validate(vial, out error);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        #endregion

        #region IUCProcessMethodVolume メンバ

        /// <summary>
        /// With reference to the current method settings and injection lines identified, the vial injection volume of the injection lines in question is obtained
        /// </summary>
        /// <param name="injectorID">Injector ID to be handled</param>
        /// <param name="volume">[out] The vial injection volume</param>
        public void GetMethodVolume(string injectorID, out double volume)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                GC2030InjectorID gcInjId = new GC2030InjectorID(injectorID);
                if (!gcInjId.IsValid())
                {
                    volume = 0;
                    this.Logger.LogMessage(ELogLevel.Info, "Non-adapted injector ID:" + injectorID);
                    return;
                }
                if (this.MethodData == null)
                {
                    volume = 0;
                    this.Logger.LogMessage(ELogLevel.Info, "No method was set.");
                    return;
                }

                ELineNo lineNo = gcInjId.GetLineNo();
                // The volume comes from the AOC setting of the injector's line in the current
                // method, not from the configuration default.
                AOCMethod aocData = this.MethodData.AOCsMethod.GetLineMethod(lineNo);
                volume = aocData.InjectionVolume.GetDoubleValue();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
        #endregion

        #region IUCProcessIFOverlap メンバ

        /// <summary>
        /// If the overlap measurement supporting acquisition, obtain the overlap measurement settings used for acquisition
        /// </summary>
        /// <returns>true if the current settings support overlap measurement</returns>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public bool CurrentSettingsSupportOverlap()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                // Overlap is reported as supported only when activation is ON_RUN; every other
                // value gives false.
                return this.MethodData.AOCsMethod.Overlap.Activate.GetEnumValue() == AOC_ActivateOverlap.On;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        #endregion

        #region IUCProcessIFChromTrace メンバ

        /// <summary>
        /// Chromatogram trace information [GCZ004-B4609]
        /// </summary>
        /// <param name="traceNumber">Chromatogram (UV) trace recording number to be handled; sequential from 1</param>
        /// <param name="traceRunInfo">[out] Chromatogram; trace acquisition parameters, etc.</param>
        public void GetChromTraceRunInfo(int traceNumber, out IUCChromTraceRunInfo traceRunInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);
              
                //The minutes to seconds convert Configuration Chrom Trace information is an array of
                List<GCZChromTraceInfo> chromTraceInfoList = MethodData.ConfigData.GetChromTraceInfoList();

                //Select item of input.
                GCZChromTraceInfo traceInfo = (traceNumber <= chromTraceInfoList.Count() ? chromTraceInfoList[traceNumber - 1] : null);
                if (traceInfo == null) 
                { 
                    traceRunInfo = null;
                    return; 
                }
                
                //Get TraceID
                DetMethod detMethod = this.MethodData.DetsMethod.OfType<DetMethod>()
                    .FirstOrDefault(one => one.GetPortNo() == traceInfo.GetTraceID().GetDetID());
                if (detMethod == null)
                {
                    traceRunInfo = null;
                    return;
                }

                DetDataAcq dataAcq = detMethod.AcqInfo;

                // Delay and end times are stored in minutes and converted to seconds, e.g. 2.5 min
                // gives 150 s. The "Min" names hold seconds.
                var startMin = ((DoubleData)dataAcq.DelayTime).GetDoubleValue() * 60.0;
                var endMin = dataAcq.EndTime.GetDoubleValue() * 60.0;

                // The sampling cycle is taken as milliseconds per point and turned into a rate in
                // Hz, e.g. 40 ms gives 1000 / 40 = 25 Hz. A cycle of 0 would give infinity.
                traceRunInfo = traceInfo.ToUCChromRunInfo(true, startMin, endMin, 1000.0 / Convert.ToDouble(dataAcq.SamplingCycle.GetIntValue()));
                
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        #endregion


        #region IUCProcessIFAuxTrace メンバ

        /// <summary>
        /// Auxiliary analog signal trace information [GCZ004-B4609]
        /// </summary>
        /// <param name="traceNumber">Analog signal trace number to be handled (output) sequentially from 1</param>
        /// <param name="traceRunInfo">[out] Analog signal trace acquisition parameters, etc.</param>
        public void GetAuxTraceRunInfo(int traceNumber, out IUCAuxTraceRunInfo traceRunInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);
               
                //Convert minutes to seconds Configuration Analog trace information is an array of
                List<GCZStatusTraceInfo> statusTraceInfoList = base.MethodData.ConfigData.GetStatusTraceInfoList(1);

                //GC acquisition time [min], (seconds) is obtained by changing the 
                double acquisitionTime = MethodData.GetMethodRunTimeMin() * 60;
                
                //Select item of input.
                traceRunInfo = traceNumber <= statusTraceInfoList.Count() 
                    ? statusTraceInfoList[traceNumber - 1].ToUCAUXRunInfo(acquisitionTime, 1.0) 
                    : null;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
        #endregion


        #region IUCProcessIFExpectedTrace メンバ

        /// <summary>
        /// Get the expected trace data; if the acquisition of the target data with the data relative to the acquisition unit;
        /// source data in the base value when becoming that method that is acquired as standard data; set in GC configuration data 
        /// </summary>
        /// <param name="traceNumber">Expected trace number to be handled (output) sequentially from 1</param>
        /// <param name="time">Array for storing the time data; expected trace</param>
        /// <param name="data">Array for storing the measured data; expected trace</param>
        /// <returns>Process members success or failure; when the acquisition is not target returns false</returns>
        public bool GetExpectedTraceData(int traceNumber, out double[] time, out double[] data)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var factory = new GCZExpectedTraceFactory(MethodData);
                var infoList = MethodData.ConfigData.GetExpectedTraceInfoList();
                var info = (traceNumber <= infoList.Count()) ? infoList[traceNumber - 1] : null;

                // An unknown trace number returns empty arrays and false, never null arrays.
                if (info == null)
                {
                    time = new double[0];
                    data = new double[0];
                    return false;
                }

                ExpectedTrace trace = factory.Create(info);
                time = trace.GetTimeArraySec();
                data = trace.GetDataArray();
                
                // The arrays are returned even when the trace is invalid; only the return value
                // tells the caller whether to use them.
                return trace.IsValid();
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }

        }


        /// <summary>
        /// Get the expected trace (absolute time) related scale information data
        /// </summary>
        /// <param name="traceNumber">Expected trace number to be handled (output) sequentially from 1</param>
        /// <param name="scaleType">[out] Scaling method specified when plotting; If the enum is; assumptions are described in the default parameter file as follows</param>
        /// <param name="minScaleRange">[out] Minimum value of the one direction scaling when rendering and output defined by the "Scale" of SFIA</param>
        /// <param name="maxScaleRange">[out] Maximum value of the data direction scaling when rendering and output defined by the "Scale" of SFIA</param>
        public void GetExpectedTraceScaling(int traceNumber, out int scaleType, out double minScaleRange, out double maxScaleRange)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                // Fixed values are returned for every trace number; the min and max of 0 are not
                // derived from any data.
                scaleType = 1;
                minScaleRange = 0.0;
                maxScaleRange = 0.0;
                return;
                
               
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
        #endregion

        #region IUCProcessDeviceGroupRuntime メンバ

        /// <summary>
        /// Get the device operation time; set the device operation times for the other devices of the analysis system as needed
        /// </summary>
        /// <param name="deviceRuntime">[out]Device operation time[sec]; GC acquisition time it is desirable to be set to force; in the case of GC it is set to 0, if not require device operation time that cures run device operation time to be longest from another device</param>
        /// <param name="manufacturerDeviceGroupID">[out]Device group manufacturer short name; Identifier defined by GC-defined in the driver "ProcessIF.IUCProcessDeviceGroupRuntime.MANUFACTURER_DEVICE_GROUP_ID"</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void GetDeviceRuntime(out double deviceRuntime, out string manufacturerDeviceGroupID)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                manufacturerDeviceGroupID = MANUFACTURER_DEVICE_GROUP_ID;
                // Run time is reported in seconds, e.g. 30 min gives 1800 s, so other devices in
                // the group can align to the GC run.
                deviceRuntime = MethodData.GetMethodRunTimeMin() * 60;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        /// <summary>
        /// Set the device operation time occurs from instrument during the run
        /// </summary>
        /// <param name="deviceRuntime">Device operation time[sec]</param>
        /// <exception cref="UniversalControlDriverException">Driver internal exception</exception>
        public void SetDeviceRuntime(double deviceRuntime)
        {
            // The value from the instrument is ignored; only entry and exit are logged.
            Logger.LogFunctionEnter(ELogLevel.Info);
            Logger.LogFunctionExit(ELogLevel.Info);
        }

        #endregion

        /// <summary>
        /// Builds a full view model from the current method and collects the errors that view model
        /// validation reports. Struct view models are skipped because their children are visited on
        /// their own.
        /// </summary>
        public List<InvalidParameterInfo> ValidateMethod()
        {
            var factory = new Calvetix.GCDriver.GC2030UI.Method.GC2030MethodViewModelFactory();
            var viewModel = factory.Create(this.MethodData);
            // Update is called right after Create so the error states reflect the current method
            // values before they are read.
            viewModel.Update(this.MethodData);

            var finder = new ViewModelFindService();

            var allViewModels = finder.FindAll<IViewModelWritable>(viewModel);
            var plainViewModels = allViewModels
                .Where(one => !(one is IViewModelStruct))
                .ToList();

            var errorViewModels = plainViewModels.Where(one => one.InErrorState)
                .ToList();

            var parameterList = new List<InvalidParameterInfo>();

            var setting = new GC2030OptionalSettings();
            var converter = new GCZMethodValueIDConverter(this.MethodData);

            foreach (var oneViewModel in errorViewModels)
            {
                // A pair with the same ID and message is added only once. Column errors are
                // appended without this duplicate check.
                if (!parameterList.Exists(one => (one.ID==oneViewModel.ID) && (one.Message==oneViewModel.Error)))
                {
                    string id;
                    // The reported ID is either the internal XML ID or the external key-value ID,
                    // depending on the optional settings. Table column errors below use the same
                    // choice.
                    if (setting.KeyValueIDisXMLID)
                    {
                        id = oneViewModel.ID;
                    }
                    else
                    {
                        id = converter.ToExternal(oneViewModel.ID);
                    }

                    parameterList.Add(new InvalidParameterInfo(id, oneViewModel.Error));

                    //For table
                    var tableViewModel = oneViewModel as IViewModelWritableCollection;
                    if (tableViewModel != null)
                    {
                        foreach (var colError in tableViewModel.ColumnErrors)
                        {
                            foreach (var key in colError.GetKeys())
                            {
                                var oneMessage = colError.GetMessage(key);

                                var oneId = tableViewModel.ID;
                                if (setting.KeyValueIDisXMLID == false)
                                {
                                    oneId = converter.ToExternal(tableViewModel.ID);
                                }

                                // Each column error carries its row number and column key, so one
                                // table can produce many entries under the same table ID.
                                var colErrorInfo = new InvalidParameterInfo(oneId, colError.RowNo, key, oneMessage);
                                parameterList.Add(colErrorInfo);
                            }
                        }
                    }

                }
            }

            return parameterList;
        }

        public override bool ValidateEntireMethod()
        {
            var list = this.ValidateMethod();

            // The method is valid only when no invalid parameter is found.
            return list.Count() <= 0;
        }

        /// <summary>
        /// Works on a fresh copy parsed from the XML, so the current MethodData is left unchanged.
        /// </summary>
        public string CreateGasFlowAdjusted(string xmlMethodSettings)
        {
            var newMethodData = new GCZMethodData();
            newMethodData.UpdateByXML(xmlMethodSettings);

            // If CreateChanged does not return an IValueProvider, the cast gives null and that
            // null is passed to InitializeBy.
            var adjustedValueProvider = this._defaultValueProvider.CreateChanged(newMethodData) as IValueProvider;
            newMethodData.InitializeBy(adjustedValueProvider);

            return newMethodData.GetXmlValue();

        }
    }
}
