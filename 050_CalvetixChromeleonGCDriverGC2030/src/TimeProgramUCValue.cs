/*
 * Holds a timed program as a list of lines and moves it between the module's nested key value
 * collections and plain objects. One constructor reads the lines out of an IUCKeyValueCollection
 * by key names, and another takes them ready-made. UpdateKeyValue writes them back under the same
 * keys. The key names are kept with the lines, so a program read with one set of keys is written
 * back with that same set.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.GC2030.Converter
{
    /// <summary>
    /// A timed program as the module's key value: a collection of lines, each a collection holding
    /// the time, the command (none for a sample program, e.g. the split ratio program) and its value.
    /// </summary>
    public class TimeProgramUCValue : IUCValueInternal
    {
        public class Line
        {
            public double Time { get; private set; }
            public string Command { get; private set; }
            public double Arg { get; private set; }

            public Line(double time, string command, double arg)
            {
                Time = time;
                Command = command;
                Arg = arg;
            }
        }

        private UCValueId _id;
        private string _lineKey;
        private string _timeKey;
        private string _commandKey;
        private string _argKey;
        /// <summary>
        /// Lines are copied in and out, so callers of Lines and of the constructor never share this
        /// list.
        /// </summary>
        private List<Line> _lines = new List<Line>();

        /// <summary>
        /// A program without commands: each line holds a time and a value.
        /// </summary>
        public TimeProgramUCValue(UCValueId id, string lineKey, string timeKey, string valueKey, IUCKeyValueCollection keyValueCollection)
            : this(id, lineKey, timeKey, null, valueKey, keyValueCollection)
        {
        }

        public TimeProgramUCValue(UCValueId id, string lineKey, string timeKey, string commandKey, string argKey, IUCKeyValueCollection keyValueCollection)
            : this(id, lineKey, timeKey, commandKey, argKey, new List<Line>())
        {
            // A null collection leaves the program with no lines.
            if (keyValueCollection == null)
            {
                return;
            }
            // Lines missing the time or the value are skipped.
            foreach (var line in keyValueCollection.Entries.OfType<IUCKeyValueCollection>().Where(one => one.ID == lineKey))
            {
                double? time = GetDouble(line, timeKey);
                double? arg = GetDouble(line, argKey);
                if (time == null || arg == null)
                {
                    continue;
                }
                // With a null command key no entry matches, so Command stays null; a command entry
                // that is not a string is read as null as well.
                var command = line.Entries.FirstOrDefault(one => one.ID == commandKey) as IUCKeyValueString;
                _lines.Add(new Line(time.Value, command == null ? null : command.Value, arg.Value));
            }
        }

        public TimeProgramUCValue(UCValueId id, string lineKey, string timeKey, string commandKey, string argKey, List<Line> lines)
        {
            _id = id;
            _lineKey = lineKey;
            _timeKey = timeKey;
            _commandKey = commandKey;
            _argKey = argKey;
            _lines.AddRange(lines);
        }

        public UCValueId ID
        {
            get { return _id; }
        }

        public List<Line> Lines
        {
            get { return new List<Line>(_lines); }
        }

        private static double? GetDouble(IUCKeyValueCollection line, string key)
        {
            var value = line.Entries.FirstOrDefault(one => one.ID == key);
            // Integer entries are accepted too, so a time stored as the integer 5 reads as 5.0;
            // any other entry type, or no entry, gives null.
            if (value is IUCKeyValueDouble) return ((IUCKeyValueDouble)value).Value;
            if (value is IUCKeyValueInt) return ((IUCKeyValueInt)value).Value;
            return null;
        }

        /// <summary>
        /// Rebuilds the program collection from the held lines.
        /// </summary>
        public void UpdateKeyValue(IUCKeyValue keyValue)
        {
            var collection = keyValue as IUCKeyValueCollection;
            if (collection == null)
            {
                return;
            }
            // The collection is emptied first, so lines that were removed from the program do not
            // remain.
            collection.Clear();
            foreach (Line line in _lines)
            {
                var lineCollection = collection.AddNewEntry(_lineKey) as IUCKeyValueCollection;
                // The new line entry is cleared before filling, so it holds only the keys written
                // below.
                lineCollection.Clear();
                (lineCollection.AddNewEntry(_timeKey) as IUCKeyValueDouble).Value = line.Time;
                // Without a command key, as in a sample program, each line gets only a time and a
                // value.
                if (_commandKey != null)
                {
                    (lineCollection.AddNewEntry(_commandKey) as IUCKeyValueString).Value = line.Command;
                }
                // The value is written through UCValue<double> with this program's ID, while the
                // time above is set directly.
                new UCValue<double>(_id, line.Arg).UpdateKeyValue(lineCollection.AddNewEntry(_argKey));
            }
        }
    }
}
