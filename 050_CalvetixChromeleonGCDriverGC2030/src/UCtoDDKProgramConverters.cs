/*
 * Converts module program values back into Chromeleon DDK property values. Each class names the
 * module value IDs it reads through GetTargetPropertyIDs. ConvertValues picks the matching value
 * type out of the collection with OfType, ignores anything else, and builds time steps, ramp
 * points or acquisition on/off steps. TimeProgramIDMap and RampProgramIDMap tie module keys to DDK
 * IDs and logical devices. Constructors that look up a map with First throw if no map fits the
 * key, and a conversion failure returns a UCConvertResult with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Time program or pre-run program: each line becomes a timed step of the property its command
    /// names. A module without the program (no ID) converts nothing.
    /// </summary>
    public class UCtoDDK_TimeProgram : IUCConverter
    {
        private UCValueId _targetID;
        private IDeviceSettings _deviceSettings;
        private bool _isPrerun;

        public UCtoDDK_TimeProgram(UCValueId targetID, IDeviceSettings deviceSettings, bool isPrerun)
        {
            _targetID = targetID;
            _deviceSettings = deviceSettings;
            _isPrerun = isPrerun;
        }

        public string ConverterID
        {
            get { return (_isPrerun ? "PrerunProgramElements" : "TimeProgramElements") + "_to_Steps"; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            // A null target asks for no IDs, so no program values are requested from the module.
            return _targetID == null ? new List<UCValueId>() : new List<UCValueId> { _targetID };
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            List<TimeProgramIDMap> maps = _isPrerun ? TimeProgramIDMap.GetPreRunProgramMapList(_deviceSettings) : TimeProgramIDMap.GetTimeProgramMapList(_deviceSettings);
            var uid = new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);
            var steps = new List<IPropertyValueInternal>();
            // Values of other types are skipped; if several programs are passed, their steps are
            // appended in turn.
            foreach (TimeProgramUCValue program in targetCollection.OfType<TimeProgramUCValue>())
            {
                foreach (TimeProgramUCValue.Line line in program.Lines)
                {
                    // The line's command picks the DDK property and logical device; steps keep the
                    // program's line order and are not re-sorted.
                    TimeProgramIDMap map = maps.FirstOrDefault(one => one.UCID == line.Command);
                    if (map == null)
                    {
                        // One unknown command fails the whole conversion and discards the steps
                        // already built.
                        return new UCConvertResult("Unknown program command: " + line.Command);
                    }
                    // Each step is a Time-type value at line.Time that carries line.Arg.
                    var id = new PropertyValueId(EPropertyValueType.Time, uid, map.DDKID, string.Empty, map.LogicalDeviceID);
                    steps.Add(new PropertyValue<double>(id, line.Time, line.Arg));
                }
            }
            return new UCConvertResult(steps);
        }
    }

    /// <summary>
    /// Split ratio program of an injector: each line (time, ratio) becomes a timed split ratio.
    /// </summary>
    public class UCtoDDK_SplitRatioProgram : IUCConverter
    {
        private UCValueId _targetID;
        private TimeProgramIDMap _map;

        public UCtoDDK_SplitRatioProgram(UCValueId targetID)
        {
            _targetID = targetID;
            // First throws InvalidOperationException when no split ratio map matches the key, so
            // construction fails for such a key.
            _map = TimeProgramIDMap.GetSplitRatioProgramMapIDList().First(one => one.IsCorrespondMap(targetID.Key));
        }

        public string ConverterID
        {
            // For example, key K with logical device L and DDK ID D gives "K_to_L.D".
            get { return _targetID.Key + "_to_" + _map.LogicalDeviceID + "." + _map.DDKID; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            return new List<UCValueId> { _targetID };
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            var id = new PropertyValueId(EPropertyValueType.Time, _targetID.UCIFId, _map.DDKID, string.Empty, _map.LogicalDeviceID);
            // Every line of every split ratio program becomes one step at its time, with the ratio
            // as its value; no lines give an empty list, not an error.
            var steps = targetCollection.OfType<TimeProgramUCValue>().SelectMany(program => program.Lines)
                .Select(line => (IPropertyValueInternal)new PropertyValue<double>(id, line.Time, line.Arg)).ToList();
            return new UCConvertResult(steps);
        }
    }

    /// <summary>
    /// Switching program of an AFT: each switching time becomes a Switching step (a trigger, value 0).
    /// </summary>
    public class UCtoDDK_AFTSwitchingProgram : IUCConverter
    {
        private UCValueId _targetID;
        private TimeProgramIDMap _map;

        public UCtoDDK_AFTSwitchingProgram(UCValueId targetID)
        {
            _targetID = targetID;
            // As with the split ratio map, First throws if no switching map matches the key.
            _map = TimeProgramIDMap.GetAFTSwitchingProgramMAPIDList().First(one => one.IsCorrespondMap(targetID.Key));
        }

        public string ConverterID
        {
            get { return _targetID.Key + "_to_" + _map.LogicalDeviceID + "." + _map.DDKID; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            return new List<UCValueId> { _targetID };
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            var id = new PropertyValueId(EPropertyValueType.Time, _targetID.UCIFId, _map.DDKID, string.Empty, _map.LogicalDeviceID);
            // Switching times carry no value, so each step is an int 0 that marks only when the
            // switch happens.
            var steps = targetCollection.OfType<SwitchingProgramUCValue>().SelectMany(program => program.Times)
                .Select(time => (IPropertyValueInternal)new PropertyValue<int>(id, time, 0)).ToList();
            return new UCConvertResult(steps);
        }
    }

    /// <summary>
    /// Ramp program: its lines become the ramped property's points; an empty program is refused.
    /// </summary>
    public class UCtoDDK_RampProgram : IUCConverter
    {
        private UCValueId _targetID;

        public UCtoDDK_RampProgram(UCValueId targetID)
        {
            _targetID = targetID;
        }

        public string ConverterID
        {
            // Uses the same form as UCtoDDK_RampOnlyInitial, so both give "K_to_Ramp" for key K.
            get { return _targetID.Key + "_to_Ramp"; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            return new List<UCValueId> { _targetID };
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            try
            {
                // ToList forces the conversion inside the try, so an InvalidOperationException
                // from ConvertToPropertyValues is caught here rather than later.
                var points = targetCollection.OfType<RampProgramUCValue>().SelectMany(one => one.Program.ConvertToPropertyValues()).ToList();
                return new UCConvertResult(points);
            }
            catch (InvalidOperationException)
            {
                // A program without lines has no points to send.
                return new UCConvertResult("Empty ramp program: " + _targetID.Key);
            }
        }
    }

    /// <summary>
    /// Initial value of a ramped property, where the module has no program for it: one point at 0.
    /// </summary>
    public class UCtoDDK_RampOnlyInitial : IUCConverter
    {
        private UCValueId _targetID;
        private RampProgramIDMap _map;

        public UCtoDDK_RampOnlyInitial(UCValueId targetID)
        {
            _targetID = targetID;
            // The map is found by its initial-value key, and First throws if no ramp map matches.
            _map = RampProgramIDMap.RampProgramMapList().First(one => one.IsCorrespondMapInitialUCID(targetID.Key));
        }

        public string ConverterID
        {
            get { return _targetID.Key + "_to_Ramp"; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            return new List<UCValueId> { _targetID };
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            // A Ramp-type ID that also carries the map's DDK parent ID.
            var id = new PropertyValueId(EPropertyValueType.Ramp, _targetID.UCIFId, _map.DDKID, _map.DDKParentID, _map.LogicalDeviceID);
            // Each double value becomes a single ramp point at time 0.0 that holds that value;
            // values of other types are skipped.
            var points = targetCollection.OfType<IUCValueInternalGet<double>>()
                .Select(one => (IPropertyValueInternal)new PropertyValue<double>(id, 0.0, one.Value)).ToList();
            return new UCConvertResult(points);
        }
    }

    /// <summary>
    /// Acquisition of a detector's chromatogram signal: AcqOn at 0 and AcqOff at the detector's end
    /// time; where the module has no end time the oven program's total time is the end.
    /// </summary>
    public class UCtoDDK_DetEndTimeToAcq : IUCConverter
    {
        private UCValueId _endTimeID;
        private UCValueId _ovenStepID;
        private string _signalID;
        private string _detLogicalID;

        public UCtoDDK_DetEndTimeToAcq(UCValueId endTimeID, UCValueId ovenStepID, string signalID, string detLogicalID)
        {
            _endTimeID = endTimeID;
            _ovenStepID = ovenStepID;
            _signalID = signalID;
            _detLogicalID = detLogicalID;
        }

        public string ConverterID
        {
            get { return _detLogicalID + ".EndTime_to_" + _signalID + ".AcqOnOff"; }
        }

        public List<UCValueId> GetTargetPropertyIDs()
        {
            // Either ID may be null, and only the IDs that are present are requested.
            return new[] { _endTimeID, _ovenStepID }.Where(one => one != null).ToList();
        }

        public UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection)
        {
            // The null check sits inside the lambda, so a missing ID matches nothing; a value of
            // another type becomes null through as.
            var endTime = targetCollection.FirstOrDefault(one => _endTimeID != null && one.ID.AreSame(_endTimeID)) as IUCValueInternalGet<double>;
            var ovenProgram = targetCollection.FirstOrDefault(one => _ovenStepID != null && one.ID.AreSame(_ovenStepID)) as RampProgramUCValue;
            if (endTime == null && ovenProgram == null)
            {
                return new UCConvertResult("No end time for " + _detLogicalID);
            }

            // The end time wins when both values are present, and the module ID comes from
            // whichever value is used. For example, an end time of 10 with an oven program
            // totalling 25 gives AcqOff at 10.
            UCIFUniqueID uid = (endTime != null ? endTime.ID : ovenProgram.ID).UCIFId;
            double acqOffTime = endTime != null ? endTime.Value : ovenProgram.Program.TotalTime;
            // Both steps carry the value 1: acquisition switches on at 0.0 and off at acqOffTime.
            return new UCConvertResult(new List<IPropertyValueInternal> {
                new PropertyValue<int>(PropertyValueId.CreateAcqOnID(uid, _detLogicalID, _signalID), 0.0, 1),
                new PropertyValue<int>(PropertyValueId.CreateAcqOffID(uid, _detLogicalID, _signalID), acqOffTime, 1) });
        }
    }
}
