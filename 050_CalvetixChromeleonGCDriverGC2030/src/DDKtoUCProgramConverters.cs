/*
 * Converts Chromeleon DDK property values into module key values for timed programs. Each class
 * reports the DDK property IDs it needs through GetTargetPropertyIDs, and ConvertValues then
 * receives those values. ConvertValues orders them by time and builds one program value from them.
 * That value is a TimeProgramUCValue with or without commands, a SwitchingProgramUCValue of times,
 * or whatever RampProgram produces. A failure comes back as a PropertyConvertResult that carries a
 * message instead of values.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// Time program or pre-run program: the timed steps of all mapped properties become the lines
    /// of one program (TimeProgramElements or PrerunProgramElements of the logical device GC), in
    /// time order.
    /// </summary>
    public class DDKtoUC_TimeProgram : IPropertyConverter
    {
        /// <summary>
        /// Copied from the caller's list, so later changes to that list do not alter the targets.
        /// </summary>
        private List<PropertyValueId> _targetIDs = new List<PropertyValueId>();
        private IDeviceSettings _deviceSettings;
        private bool _isPrerun;

        public DDKtoUC_TimeProgram(List<PropertyValueId> targetIDs, IDeviceSettings deviceSettings, bool isPrerun)
        {
            _targetIDs.AddRange(targetIDs);
            _deviceSettings = deviceSettings;
            _isPrerun = isPrerun;
        }

        /// <summary>
        /// Selects the key names, so one class serves both programs, e.g. TimeProgramLine versus
        /// PrerunProgramLine.
        /// </summary>
        private string Prefix
        {
            get { return _isPrerun ? "PrerunProgram" : "TimeProgram"; }
        }

        public string ConverterID
        {
            // Gives "TimeProgram_to_TimeProgramElements" or
            // "PrerunProgram_to_PrerunProgramElements".
            get { return Prefix + "_to_" + Prefix + "Elements"; }
        }

        public List<PropertyValueId> GetTargetPropertyIDs()
        {
            // Returns a copy, so callers cannot change the stored targets.
            return new List<PropertyValueId>(_targetIDs);
        }

        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
        {
            // The map list depends on the device settings, so it is fetched on each call rather
            // than kept.
            List<TimeProgramIDMap> maps = _isPrerun ? TimeProgramIDMap.GetPreRunProgramMapList(_deviceSettings) : TimeProgramIDMap.GetTimeProgramMapList(_deviceSettings);
            var lines = new List<TimeProgramUCValue.Line>();
            // Sorting by Time puts the lines in time order whatever order the values arrive in.
            // OrderBy is stable, so steps at the same time keep their input order.
            foreach (IPropertyValueInternal one in targetCollection.OrderBy(value => value.Time))
            {
                // A value is matched by its key and logical device; the matching map supplies the
                // module command written into the line.
                TimeProgramIDMap map = maps.FirstOrDefault(item => item.IsCorrespondMap(one.ID.Key, one.ID.GetLogicalDeviceID()));
                double arg;
                // One unmapped or non-numeric value fails the whole program, and no partial
                // program is returned.
                if (map == null || !one.TryGetValue(out arg))
                {
                    return new PropertyConvertResult("Tried to convert invalid parameters");
                }
                lines.Add(new TimeProgramUCValue.Line(one.Time, map.UCID, arg));
            }
            var uid = new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);
            // The program is always addressed to logical device GC, with an empty list as the
            // third argument.
            var id = new UCValueId(uid, Prefix + "Elements", new List<string>(), "GC");
            var program = new TimeProgramUCValue(id, Prefix + "Line", Prefix + "LineTime", Prefix + "LineCommand", Prefix + "LineArg", lines);
            return new PropertyConvertResult(new List<IUCValueInternal> { program });
        }
    }

    /// <summary>
    /// Split ratio program of an injector: its timed split ratios become the lines (time, ratio) of
    /// the injector's sample program.
    /// </summary>
    public class DDKtoUC_SplitRatioProgram : IPropertyConverter
    {
        private PropertyValueId _targetID;
        private string _ucID;

        public DDKtoUC_SplitRatioProgram(PropertyValueId targetID, string ucID)
        {
            _targetID = targetID;
            _ucID = ucID;
        }

        public string ConverterID
        {
            get { return _targetID.GetUIDString() + "_to_" + _ucID; }
        }

        public List<PropertyValueId> GetTargetPropertyIDs()
        {
            return new List<PropertyValueId> { _targetID };
        }

        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
        {
            // The logical device ID prefixes every key, e.g. device X gives XMethod_SplProgramData
            // and XMethod_SplProgramTime.
            string device = _targetID.GetLogicalDeviceID();
            var lines = new List<TimeProgramUCValue.Line>();
            foreach (IPropertyValueInternal one in targetCollection.OrderBy(value => value.Time))
            {
                double ratio;
                if (!one.TryGetValue(out ratio))
                {
                    return new PropertyConvertResult("Tried to convert invalid parameters");
                }
                // Sample program lines have no command, so Command is null here and the command
                // key passed below is null too.
                lines.Add(new TimeProgramUCValue.Line(one.Time, null, ratio));
            }
            var id = new UCValueId(_targetID.UCIFId, _ucID, new List<string>(), device);
            var program = new TimeProgramUCValue(id, device + "Method_SplProgramData", device + "Method_SplProgramTime", null, device + "Method_SplProgramRate", lines);
            return new PropertyConvertResult(new List<IUCValueInternal> { program });
        }
    }

    /// <summary>
    /// Switching program of an AFT: the times of its Switching steps, in order.
    /// </summary>
    public class DDKtoUC_AFTSwitchingProgram : IPropertyConverter
    {
        private PropertyValueId _targetID;
        private string _ucID;

        public DDKtoUC_AFTSwitchingProgram(PropertyValueId targetID, string ucID)
        {
            _targetID = targetID;
            _ucID = ucID;
        }

        public string ConverterID
        {
            get { return _targetID.GetUIDString() + "_to_" + _ucID; }
        }

        public List<PropertyValueId> GetTargetPropertyIDs()
        {
            return new List<PropertyValueId> { _targetID };
        }

        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
        {
            var id = new UCValueId(_targetID.UCIFId, _ucID, new List<string>(), _targetID.GetLogicalDeviceID());
            // Only the times are used and the step values are ignored; the times are sorted
            // ascending, and no values give an empty program.
            var times = targetCollection.Select(one => one.Time).OrderBy(time => time).ToList();
            return new PropertyConvertResult(new List<IUCValueInternal> { new SwitchingProgramUCValue(id, times) });
        }
    }

    /// <summary>
    /// Ramp program: the ramped property's points (time, value) become the program's lines of rate,
    /// value and hold time. Values are rounded to the given digits unless edited in the editor.
    /// </summary>
    public class DDKtoUC_RampProgram : IPropertyConverter
    {
        private PropertyValueId _targetID;
        private RampProgramIDMap _map;
        private int _digits;

        public DDKtoUC_RampProgram(PropertyValueId targetID, RampProgramIDMap map, int digits)
        {
            _targetID = targetID;
            _map = map;
            _digits = digits;
        }

        public string ConverterID
        {
            get { return _targetID.GetUIDString() + "_to_" + _map.UCID; }
        }

        public List<PropertyValueId> GetTargetPropertyIDs()
        {
            return new List<PropertyValueId> { _targetID };
        }

        public PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor)
        {
            // No points give an empty result rather than an error, so RampProgram is never built
            // from an empty list.
            if (targetCollection.Count <= 0)
            {
                return new PropertyConvertResult(new List<IUCValueInternal>());
            }
            // Points are sorted by time before RampProgram turns them into lines of rate, value
            // and hold time.
            var points = targetCollection.OrderBy(one => one.Time).ToList();
            var program = new RampProgram(_targetID.UCIFId, _map, points, isEditor, _digits);
            return new PropertyConvertResult(program.ConvertToUCValues());
        }
    }
}
