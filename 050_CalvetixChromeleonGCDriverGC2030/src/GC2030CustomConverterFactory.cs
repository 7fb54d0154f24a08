/*
 * Builds the converters that translate GC2030 method properties between DDK step IDs and UC value
 * IDs. The first Create overload matches incoming DDK steps against the static time-program,
 * prerun, split-ratio, AFT switching and ramp maps, and wraps each match in a DDK-to-UC converter.
 * The second Create overload turns a UC ID collection into UC-to-DDK converters, covering detector
 * end times, time and prerun programs, split ratio, AFT switching, full ramps and initial-only
 * ramps. CreateIDConverter pairs split-ratio and ramp UC IDs with newly built DDK IDs. All three
 * read only the state the constructor copies in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    public class GC2030CustomConverterFactory : IGCCustomConverterFactory
    {
        /// <summary>
        /// Passed to the time-program map lookups and to the time-program converters in both
        /// directions, so prerun and time program contents depend on these settings.
        /// </summary>
        private IDeviceSettings _deviceSettings;
        private List<String> _logicalDeviceIDs = new List<string>();
        private Dictionary<string, List<string>> _chrom_signalIDs = new Dictionary<string, List<string>>();
        /// <summary>
        /// The constructor always overwrites this value. It only affects the ramp whose key is
        /// Nominal under parent Pressure.
        /// </summary>
        private int _pressureDigits = 2;

        /// <summary>
        /// Builds a fresh list on every access: Det1Method_AcqInfo_EndTime through
        /// Det4Method_AcqInfo_EndTime. It is read inside a lambda, so the list is rebuilt for each
        /// candidate compared. A detector numbered above 4 never matches.
        /// </summary>
        private List<String> ENDTIME_UC_ID
        {
            get
            {
                List<String> IDs = new List<string>();
                for (int detNum = 1; detNum <= 4; detNum++)
                {
                    IDs.Add(string.Format("Det{0}Method_AcqInfo_EndTime", detNum));
                }
                return IDs;
            }
        }

        /// <summary>
        /// Forms the same pattern as the list above for any logical ID. For example, "Det3" becomes
        /// "Det3Method_AcqInfo_EndTime".
        /// </summary>
        private string GetEndTimeUCID(string logicalDeviceID) { return logicalDeviceID + "Method_AcqInfo_EndTime"; }

        /// <summary>
        /// The logical IDs and the dictionary entries are copied into this object's own
        /// collections, so later adds to the caller's collections are not seen here. Each
        /// per-detector signal list is still the caller's object. A null argument, or a repeated
        /// key in the dictionary, makes the constructor throw.
        /// </summary>
        public GC2030CustomConverterFactory(IDeviceSettings deviceSettings, int pressureDigits, List<string> logicalDeviceIDs, Dictionary<string, List<string>> chrom_signalIDs)
        {
            _deviceSettings = deviceSettings;
            _pressureDigits = pressureDigits;
            _logicalDeviceIDs.AddRange(logicalDeviceIDs);
            foreach (KeyValuePair<string, List<string>> one in chrom_signalIDs)
            {
                _chrom_signalIDs.Add(one.Key, one.Value);
            }
        }

        /// <summary>
        /// Returns the first signal ID listed for a detector. An unknown detector gives
        /// string.Empty, and an empty list gives null; the caller treats both as "no signal".
        /// </summary>
        private string GetChromSignalID(string detLogicalID)
        {
            if (!_chrom_signalIDs.ContainsKey(detLogicalID))
            {
                return string.Empty;
            }
            return _chrom_signalIDs[detLogicalID].FirstOrDefault();
        }

        #region Create Converters
        /// <summary>
        /// Converters are added in a fixed order: time program, prerun, split ratio, AFT switching,
        /// then ramps. A kind with no matching step adds nothing, so the result can be empty.
        /// </summary>
        public List<IPropertyConverter> Create(UCIFUniqueID uid, List<PropertyValueId> symbolStepIDs)
        {
            List<IPropertyConverter> ddkConverters = new List<IPropertyConverter>();
            IPropertyConverter timeProgramConverter = CreateTimeProgramConverter(symbolStepIDs);
            if (timeProgramConverter != null) { ddkConverters.Add(timeProgramConverter); }

            IPropertyConverter prerunProgramConverter = CreatePrerunProgramConverter(symbolStepIDs);
            if (prerunProgramConverter != null) { ddkConverters.Add(prerunProgramConverter); }

            List<IPropertyConverter> splitProgramConverters = CreateSplitProgramConverters(symbolStepIDs);
            if (splitProgramConverters.Count > 0) { ddkConverters.AddRange(splitProgramConverters); }

            List<IPropertyConverter> aftProgramConverters = CreateAFTSwitchingProgramConverters(symbolStepIDs);
            if (aftProgramConverters.Count > 0) { ddkConverters.AddRange(aftProgramConverters); }

            List<IPropertyConverter> rampProgramConverters = CreateRampProgramConverters(symbolStepIDs);
            if (rampProgramConverters.Count > 0) { ddkConverters.AddRange(rampProgramConverters); }

            return ddkConverters;
        }
                        
        private List<IPropertyConverter> CreateAFTSwitchingProgramConverters(List<PropertyValueId> symbolStepIDs)
        {
            List<IPropertyConverter> aftDdkConverters = new List<IPropertyConverter>();
            List<TimeProgramIDMap> maps = TimeProgramIDMap.GetAFTSwitchingProgramMAPIDList();
            foreach (TimeProgramIDMap map in maps)
            {
                // For each map, only the first time-type step whose key and logical device match
                // is used. Later duplicates are ignored, so each map yields at most one AFT
                // converter.
                PropertyValueId aftDDKID = symbolStepIDs.FirstOrDefault(id => map.IsCorrespondMap(id.Key, id.GetLogicalDeviceID()) && id.IsTime());
                if (aftDDKID != null) { aftDdkConverters.Add(new DDKtoUC_AFTSwitchingProgram(aftDDKID, map.UCID)); }
            }
            return aftDdkConverters;
        }

        private List<IPropertyConverter> CreateRampProgramConverters(List<PropertyValueId> symbolStepIDs)
        {
            List<IPropertyConverter> rprampDdkConverters = new List<IPropertyConverter>();
            List<RampProgramIDMap> maps = RampProgramIDMap.RampProgramMapList();
            foreach (RampProgramIDMap map in maps)
            {
                PropertyValueId rampDDKID = symbolStepIDs.FirstOrDefault(id => map.IsCorrespondMap(id.Key, id.Parent, id.GetLogicalDeviceID()) && id.IsRamp());
                if (rampDDKID != null) {
                    // The pressure nominal ramp uses the configured digit count; every other ramp
                    // uses 2. For example, with _pressureDigits = 3, a Pressure/Nominal step gets
                    // 3 and a temperature ramp still gets 2.
                    bool isPressureNominal = rampDDKID.Key == "Nominal" && rampDDKID.Parent == "Pressure";
                    int digits = isPressureNominal ? _pressureDigits : 2;
                    rprampDdkConverters.Add(new DDKtoUC_RampProgram(rampDDKID, map, digits));
                }
            }
            return rprampDdkConverters;
        }

        private List<IPropertyConverter> CreateSplitProgramConverters(List<PropertyValueId> symbolStepIDs)
        {
            List<IPropertyConverter> splitDdkConverters = new List<IPropertyConverter>();
            List<TimeProgramIDMap> timeSplitMaps = TimeProgramIDMap.GetSplitRatioProgramMapIDList();
            foreach (TimeProgramIDMap map in timeSplitMaps)
            {
                // Like AFT switching, each split-ratio map contributes at most its first matching
                // time-type step.
                PropertyValueId splitPlateauDDKID = symbolStepIDs.FirstOrDefault(id => map.IsCorrespondMap(id.Key, id.GetLogicalDeviceID()) && id.IsTime());
                if (splitPlateauDDKID != null) { splitDdkConverters.Add(new DDKtoUC_SplitRatioProgram(splitPlateauDDKID, map.UCID)); }
            }
            return splitDdkConverters;
        }

        /// <summary>
        /// Gathers the first matching step for each prerun map into one shared converter. The true
        /// flag marks it as prerun. It returns null when nothing matches, and Create then skips it.
        /// </summary>
        IPropertyConverter CreatePrerunProgramConverter(List<PropertyValueId> symbolStepIDs)
        {
            List<PropertyValueId> ddkProgramIDs = new List<PropertyValueId>();
            List<TimeProgramIDMap> maps = TimeProgramIDMap.GetPreRunProgramMapList(_deviceSettings);
            foreach (TimeProgramIDMap map in maps)
            {
                PropertyValueId ddkID = symbolStepIDs.FirstOrDefault(id => map.IsCorrespondMap(id.Key, id.GetLogicalDeviceID()) && id.IsTime());
                if (ddkID != null) { ddkProgramIDs.Add(ddkID); }
            }
            if (ddkProgramIDs.Count <= 0) { return null; }
            return new DDKtoUC_TimeProgram(ddkProgramIDs, _deviceSettings, true);
        }

        /// <summary>
        /// Same gathering as the prerun case, but over the time-program maps and with the flag
        /// false.
        /// </summary>
        IPropertyConverter CreateTimeProgramConverter(List<PropertyValueId> symbolStepIDs)
        {
            List<PropertyValueId> ddkProgramIDs = new List<PropertyValueId>();
            List<TimeProgramIDMap> maps = TimeProgramIDMap.GetTimeProgramMapList(_deviceSettings);
            foreach (TimeProgramIDMap map in maps)
            {
                PropertyValueId ddkID = symbolStepIDs.FirstOrDefault(id => map.IsCorrespondMap(id.Key, id.GetLogicalDeviceID()) && id.IsTime());
                if (ddkID != null) { ddkProgramIDs.Add(ddkID); }
            }
            if (ddkProgramIDs.Count <= 0) { return null; }
            return new DDKtoUC_TimeProgram(ddkProgramIDs, _deviceSettings, false);
        }

        #endregion

        #region Create UCtoDDK Converters

        public List<IUCConverter> Create(UCIFUniqueID uid, List<UCValueId> targetUCIDCollection)
        {
            List<IUCConverter> ucToDDKConverters = new List<IUCConverter>();
            //DeviceSettings設定内容の取得
            _deviceSettings.GetSignalSettingsList();

            //End Time Acquisition Conditions of Chromatogram UC_ID
            List<IUCConverter> endTimeAcqConverters = CreateAcqOnOffConverter(targetUCIDCollection);
            if (endTimeAcqConverters.Count > 0) { ucToDDKConverters.AddRange(endTimeAcqConverters); }

            //Time Program
            UCValueId timeProgramID = targetUCIDCollection.FirstOrDefault(one => one.Key == "TimeProgramElements");
            // The time program converter is added even when no TimeProgramElements ID exists, in
            // which case it receives null. The prerun converter below is handled the same way.
            ucToDDKConverters.Add(new UCtoDDK_TimeProgram(timeProgramID, _deviceSettings, false));

            //PreRun Program
            UCValueId prerunProgramID = targetUCIDCollection.FirstOrDefault(one => one.Key == "PrerunProgramElements");
            ucToDDKConverters.Add(new UCtoDDK_TimeProgram(prerunProgramID, _deviceSettings, true));

            //Split Ratio Program
            List<UCValueId> targetSplitIDs = GetSplitRatioProgramIdList(targetUCIDCollection);
            targetSplitIDs.ForEach(oneID => ucToDDKConverters.Add(new UCtoDDK_SplitRatioProgram(oneID)));

            //Aux Flow Program
            List<UCValueId> targetAFTIDs = GetAFTSwitchingProgramIDList(targetUCIDCollection);
            targetAFTIDs.ForEach(oneID => ucToDDKConverters.Add(new UCtoDDK_AFTSwitchingProgram(oneID)));

            //Ramp Program (Temperature and Pressure)
            List<UCValueId> rampIDs = GetRampProgramIDList(targetUCIDCollection);
            rampIDs.ForEach(one => ucToDDKConverters.Add(new UCtoDDK_RampProgram(one)));
            
            //Ramp Program(Only Initial Temperature and Pressure)
            List<UCValueId> rampOnlyInitialIDs = GetRampOnlyInitialIDList(targetUCIDCollection);
            // Covers ramps whose full program ID is absent but whose initial value is present.
            // This keeps a ramp from being converted by both ramp converter kinds.
            rampOnlyInitialIDs.ForEach(one => ucToDDKConverters.Add(new UCtoDDK_RampOnlyInitial(one)));

            return ucToDDKConverters;
        }

        private List<IUCConverter> CreateAcqOnOffConverter(List<UCValueId> targetUCIDCollection)
        {
            List<IUCConverter> acqOnOffConverters = new List<IUCConverter>();

            // The oven step is found by substring, so any key containing OvenTempProgram_Elements
            // qualifies. The first such key is used; it may be null and is passed on as is.
            UCValueId ovenStepID = targetUCIDCollection.FirstOrDefault(one => one.Key.Contains("OvenTempProgram_Elements"));

            // Selects logical IDs containing "Det" anywhere. A detector without a chromatogram
            // signal is skipped.
            IEnumerable<string> targetIDs = _logicalDeviceIDs.Where(one => one.Contains("Det"));
            foreach (string detLogicalID in targetIDs)
            {
                string signalID = GetChromSignalID(detLogicalID);
                if (string.IsNullOrEmpty(signalID)) { continue; }

                // Needs both an end-time key for Det1 to Det4 and an exact logical device match.
                // If none is found, the converter is still created, with a null end-time ID.
                UCValueId endTimeID = targetUCIDCollection.FirstOrDefault(one => ENDTIME_UC_ID.Contains(one.Key) && one.GetLogicalDeviceID() == detLogicalID);
                acqOnOffConverters.Add(new UCtoDDK_DetEndTimeToAcq(endTimeID, ovenStepID, signalID, detLogicalID));
            }

            return acqOnOffConverters;
        }

        /// <summary>
        /// First keeps only the ramp maps that have no full UC ID in the collection, then picks the
        /// UC IDs matching those maps' initial IDs. For example, if the oven's full ramp ID is
        /// absent but its initial ID is present, that initial ID is returned; if the full ID is
        /// present, its map is dropped and its initial ID is not returned.
        /// </summary>
        private List<UCValueId> GetRampOnlyInitialIDList(List<UCValueId> targetUCIDCollection)
        {
            List<UCValueId> result = new List<UCValueId>();

            List<RampProgramIDMap> maps = new List<RampProgramIDMap>();
            foreach(RampProgramIDMap one in RampProgramIDMap.RampProgramMapList())
            {
                if(!ExistCorrespondRampProgramUCID(targetUCIDCollection, one))
                {
                    maps.Add(one);
                }
            }

            foreach (UCValueId one in targetUCIDCollection)
            {
                if (maps.Any(map => map.IsCorrespondMapInitialUCID(one)))
                {
                    result.Add(one);
                }
            }

            return result;
        }

        private bool ExistCorrespondRampProgramUCID(List<UCValueId> targetUCIDCollection, RampProgramIDMap map)
        {
            return targetUCIDCollection.Any(one => map.IsCorrespondMap(one));
        }

        private List<UCValueId> GetRampProgramIDList(List<UCValueId> targetUCIDCollection)
        {
            // A UC ID is kept when any ramp map matches it by the UCValueId overload. The map list
            // is fetched again for each target.
            return targetUCIDCollection.Where(target => RampProgramIDMap.RampProgramMapList().Any(map => map.IsCorrespondMap(target))).ToList();
        }

        private List<UCValueId> GetSplitRatioProgramIdList(List<UCValueId> targetUCIDCollection)
        {
            List<TimeProgramIDMap> splitmaps = TimeProgramIDMap.GetSplitRatioProgramMapIDList();
            // Matching here uses the key alone, with no logical device check. The AFT lookup below
            // does the same.
            return targetUCIDCollection.Where(one => splitmaps.Any(map => map.IsCorrespondMap(one.Key))).ToList();
        }

        private List<UCValueId> GetAFTSwitchingProgramIDList(List<UCValueId> targetUCIDCollection)
        {
            List<TimeProgramIDMap> aftmaps = TimeProgramIDMap.GetAFTSwitchingProgramMAPIDList();
            return targetUCIDCollection.Where(one => aftmaps.Any(map => map.IsCorrespondMap(one.Key))).ToList();
        }

        #endregion


        /// <summary>
        /// Only split-ratio and ramp UC IDs get entries. Each DDK ID reuses the UC ID's UCIFId and
        /// takes its DDK key and logical device from the first map matching the UC key.
        /// </summary>
        public IUCIDConverter CreateIDConverter(List<UCValueId> targetUCIDCollection)
        {
            List<MapIDConverterElement> converters = new List<MapIDConverterElement>();

            //Map Time Program
            List<UCValueId> splitIDs = GetSplitRatioProgramIdList(targetUCIDCollection);
            foreach (UCValueId ucID in splitIDs)
            {
                TimeProgramIDMap timeMap = TimeProgramIDMap.GetSplitRatioProgramMapIDList().FirstOrDefault(one => one.IsCorrespondMap(ucID.Key));
                // Split-ratio DDK IDs are Time typed, with an empty parent.
                PropertyValueId ddkID = new PropertyValueId(EPropertyValueType.Time, ucID.UCIFId, timeMap.DDKID, string.Empty, timeMap.LogicalDeviceID);
                converters.Add(new MapIDConverterElement(ucID, ddkID));
            }

            //Map Ramp Program
            List<UCValueId> rampIDs = GetRampProgramIDList(targetUCIDCollection);
            foreach (UCValueId ucID in rampIDs)
            {
                RampProgramIDMap rampMap = RampProgramIDMap.RampProgramMapList().FirstOrDefault(one => one.IsCorrespondMap(ucID.Key));
                // Ramp DDK IDs are Ramp typed and carry the map's parent ID, such as Pressure for
                // the nominal pressure ramp.
                PropertyValueId ddkID = new PropertyValueId(EPropertyValueType.Ramp, ucID.UCIFId, rampMap.DDKID, rampMap.DDKParentID, rampMap.LogicalDeviceID);
                converters.Add(new MapIDConverterElement(ucID, ddkID));
            }

            return new MapIDConverter(converters);
        }
    }
}
