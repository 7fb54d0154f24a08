/*
 * Builds sample settings for the instrument controller and sends them. Each public Download path
 * calls SetSample with two line flags and one SampleInfo per line, then calls Download on the
 * controller. Injections are keyed by GC2030InjectorID. If any key is invalid, the request is
 * taken as not meant for this system and a fixed entry is sent instead, marked blank when every
 * injector asks for zero volume. Otherwise an injector with an empty vial aborts the run through
 * the control exception factory. Vial number, volume and multi-injection count are then worked out
 * per line, with a second "adv" list for next injections when overlap is on.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCInfrastructureServices;
using ELogLevel = Calvetix.GCInfrastructureServices.ELogLevel;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    #region InjectionInfoDownloader

    public class InjectionInfoDownloader
    {
        #region member variables

        private CBMObjZ _gczCtrl;
        ILogger _logger;
        private IControlExceptionFactory _ctrlExFactory;

        #endregion // member variables

        #region constants

        /// <summary>
        /// Volume used when an injection gives none and the line's AOC method is unavailable, and
        /// for every non-blank fixed download.
        /// </summary>
        private double MANUAL_HSS_INJVOL = 1.00d;

        #endregion // constants

        #region constructor

        public InjectionInfoDownloader(CBMObjZ gczCtrl, ILogger logger, IControlExceptionFactory ctrlExFactory)
        {
            _gczCtrl = gczCtrl;
            _logger = logger;
            _ctrlExFactory = ctrlExFactory;
        }

        #endregion // constructor

        #region methods

        /// <summary>
        /// Keys each injector by an ID parsed from its type ID; two injectors whose IDs compare
        /// equal make Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<GC2030InjectorID, IUCInjectorType> CreateInfoTable(IUCInjectionInfo injectInfo)
        {
            var table = new Dictionary<GC2030InjectorID, IUCInjectorType>();

            foreach( var one in injectInfo.Injectors)
            {
                var idInfo = new GC2030InjectorID(one.InjectorTypeID);
                table.Add(idInfo, one);
            }

            return table;
        }

        /// <summary>
        /// Fails on the first invalid ID; an empty table passes.
        /// </summary>
        private bool IsValid(Dictionary<GC2030InjectorID, IUCInjectorType> table)
        {
            foreach( var one in table.Keys)
            {
                if(one.IsValid() == false)
                {
                    return false;
                }
            }

            return true;
        }

        // For Blank
        public void Download(bool[] useFlagArray, bool isBlank)
        {
            // SetSample must come before Download so the controller sends the values just set.
            SetSampleInfo(useFlagArray, isBlank);
            _gczCtrl.Download();
        }

        public void Download(IUCInjectionInfo injectInfo, GCZMethodData methodData)
        {
            var injectorTable = CreateInfoTable(injectInfo);

            // Not for this system.
            if (IsValid(injectorTable) == false)
            {
                _logger.LogMessage(ELogLevel.Info, "Not for GC-2030 series Injector.");
                var isUseLine = true;
                var hasLine = methodData.ConfigData.Modules.NumberOfLines.GetIntValue() > 1;
                var blank = IsBlank(injectorTable);
                Download(new bool[] { isUseLine, hasLine }, blank);
                return;
            }

            // Checked before any sample is set, so an aborted run sends nothing to the controller.
            if (IsEmptyVialExisted(injectInfo))
            {
                _logger.LogMessage(ELogLevel.Error, "InjectionVial is empty.");
                throw _ctrlExFactory.Create(UCControlException.UCActions.LogAndAbortCurrentRunOnly, ControlError.InvalidInjectorTypeID);
            }

            // Real injection
            SetSampleInfo(injectorTable, methodData);

            _gczCtrl.Download();
        }

        private bool IsBlank( Dictionary<GC2030InjectorID, IUCInjectorType> table )
        {
            // Blank only if every injector has an Injection with a specified volume whose absolute
            // value is below DOUBLE_EPSILON; a single unspecified volume makes the request
            // non-blank.
            return table.All( one => (one.Value.Injection != null) && one.Value.Injection.VolumeSpecified && (Math.Abs(one.Value.Injection.InjectionVolume) < DecimalPlacesService.DOUBLE_EPSILON));
        }
        /// <summary>
        /// Sends the same line flags as the fallback path in Download but always as blank, with
        /// volume 0.
        /// </summary>
        public void DownloadAsBlank(GCZMethodData methodData)
        {
            var isUseLine = true;
            var hasLine = methodData.ConfigData.Modules.NumberOfLines.GetIntValue() > 1;
            Download(new bool[] { isUseLine, hasLine }, true);
        }

        #endregion // methods

        #region helper methods

        private bool IsEmptyVialExisted(IUCInjectionInfo injectInfo)
        {
            foreach (IUCInjectorType one in injectInfo.Injectors)
            {
                // A null or empty vial string counts as empty; the first one found returns true.
                if (string.IsNullOrEmpty(one.Injection.InjectionVial))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsEmptyNextVialExisted(IUCInjectionInfo injectInfo)
        {
            foreach (IUCInjectorType one in injectInfo.Injectors)
            {
                // Returns false as soon as an injector lacks a next injection or its vial, and
                // true otherwise, including for an empty list.
                if((one.NextInjection == null) || string.IsNullOrEmpty(one.NextInjection.InjectionVial))
                {
                    return false;
                }
            }

            return true;
        }

        private IGCZInstrumentAOC20 GetAOCControl(GCZMethodData methodData, ELineNo lineNo)
        {
            var lineConfig = methodData.ConfigData.GetLineConfigData(lineNo);
            var aocConfig = lineConfig.AOC;
            // Gives null when the line's AOC module is not available, so callers get no controller
            // handle for that line.
            if (false == aocConfig.IsAvailableModule())
            {
                return null;
            }

            return _gczCtrl.GetIGCAOC20(aocConfig.GetAOCNo());
        }

        /// <summary>
        /// Priority: an explicitly specified volume, then 1.00 when the line's AOC method is
        /// unavailable, then the AOC method's own volume. Example: no volume and AOC available with
        /// 2.0 gives 2.0.
        /// </summary>
        private double DecideInjectionVolume(AOCMethod aocMethod, IUCInjectionType injectionType)
        {
            if (injectionType.VolumeSpecified)
            {
                return injectionType.InjectionVolume;
            }

            if (false == aocMethod.IsAvailable())
            {
                return MANUAL_HSS_INJVOL;
            }

            return aocMethod.InjectionVolume.GetDoubleValue();
        }

        private Int16 GetNCBMVialNo(IUCInjectionType injectionType)
        {
            
            var vialNoStr = injectionType.InjectionVial;
            Int16 vialNo;
            // Non-numeric text or values outside Int16 give 0, e.g. "12" gives 12 and "A1" gives
            // 0.
            if( Int16.TryParse(vialNoStr, out vialNo))
            {
                return vialNo;
            }

            return 0;
        }

        private Int16 GetNCBMMHITimes(GCLineModuleMethodData lineMethodData )
        {
            if( lineMethodData.AOC.IsAvailable() == false)
            {
                return 1;
            }
            // Convert.ToInt16 throws OverflowException if the count is outside Int16 range.
            return Convert.ToInt16(lineMethodData.AOC.Advanced.MultiInjectionCount.GetIntValue());
        }

        private bool[] GetLineUseinfo(Dictionary<GC2030InjectorID, IUCInjectorType> table)
        {
            Boolean gc1IsUsed = false;
            Boolean gc2IsUsed = false;

            foreach (var keyValue in table)
            {
                if ( keyValue.Key.GetLineNo() == ELineNo.NotInLine )
                {
                    continue;
                }
                else if (keyValue.Key.GetLineNo() == ELineNo.Line1)
                {
                    gc1IsUsed = true;
                }
                else if (keyValue.Key.GetLineNo() == ELineNo.Line2)
                {
                    gc2IsUsed = true;
                }
            }

            return new bool[] {gc1IsUsed, gc2IsUsed};
        }
        #endregion  //helper methods

        #region helper methods with mmi

        private void SetSampleInfo(Dictionary<GC2030InjectorID, IUCInjectorType> table, GCZMethodData methodData)
        {
            var dic = new DoubleFloatConverter();

            List<SampleInfo> sampleList = new List<SampleInfo>();
            List<SampleInfo> advSampleList = new List<SampleInfo>();

            bool[] lineUsed = GetLineUseinfo(table);

            foreach (var line in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                // When no injector is on this line, FirstOrDefault returns a default pair whose
                // Value is null, so vial and volume become 0, while the multi-injection count
                // still comes from the line method.
                var injectInfo = table.FirstOrDefault(one => one.Key.GetLineNo() == line);
                var lineMethodData = methodData.GetLineMethodData(line);

                // to Common
                var vialNo = injectInfo.Value != null ? GetNCBMVialNo(injectInfo.Value.Injection) : (short)0;
                var mhiTimes = GetNCBMMHITimes(lineMethodData);
                var volume = injectInfo.Value != null ? DecideInjectionVolume(lineMethodData.AOC, injectInfo.Value.Injection) : 0;

                var one = new Calvetix.TalleDex.DALTENIX.DataClass.SampleInfo(vialNo, volume, mhiTimes, 0);
                sampleList.Add(one);

                // Setting to adv, when need.
                if( methodData.AOCsMethod.Overlap.Activate.GetEnumValue() == AOC_ActivateOverlap.On )
                {
                    if( injectInfo.Value == null || injectInfo.Value.NextInjection == null)
                    {
                        var advOne = new Calvetix.TalleDex.DALTENIX.DataClass.SampleInfo(0, 0, mhiTimes, 0);
                        advSampleList.Add(advOne);
                    }
                    else
                    {
                        var nextVialNo = GetNCBMVialNo(injectInfo.Value.NextInjection);
                        var overlapVolume = DecideInjectionVolume(lineMethodData.AOC, injectInfo.Value.NextInjection);
                        var advOne = new Calvetix.TalleDex.DALTENIX.DataClass.SampleInfo(nextVialNo, overlapVolume, mhiTimes, 0);
                        advSampleList.Add(advOne);
                    }
                }
            }

            // adv
            SampleInfo[] advSampleArray = advSampleList.Count() > 0 ? advSampleList.ToArray() : null;
            _gczCtrl.SetSample(lineUsed, sampleList.ToArray(), advSampleArray);
        }

        // For blank
        private void SetSampleInfo(bool[] useFlagArray, bool isBlank)
        {
            var dic = new DoubleFloatConverter();

            List<SampleInfo> sampleList = new List<SampleInfo>();

            foreach (var line in new List<ELineNo>() { ELineNo.Line1, ELineNo.Line2 })
            {
                Int16 vialNo = 1;
                Int16 times = 1;
                var volume = isBlank ? 0 : MANUAL_HSS_INJVOL;
                var one = new Calvetix.TalleDex.DALTENIX.DataClass.SampleInfo(vialNo, volume, times, 0);
                sampleList.Add(one);
            }

            _gczCtrl.SetSample(useFlagArray, sampleList.ToArray(), null);
        }

        #endregion // helper methods with mmi
    }

    #endregion // InjectionInfoDownloader
}
