namespace Calvetix.ChromeleonLCDriver.DeviceControl.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
    using Calvetix.UniversalControl.KeyValueInterfaces;

    /// <summary>
    /// The time programs of the methods sent to the demo devices, played as an instrument plays
    /// them: from the run start, each row's values take effect at the row's time and stay. A row is
    /// a flow program row (its time and the values it names, e.g. Flow and PercentB) or a time
    /// program row (its time and a command whose type name ends in the name of the value it sets,
    /// e.g. UVD_DetA_Command_Wavelength1, holding the value). A method (device number and method
    /// kind) keeps the rows of its last download.
    /// </summary>
    public class DemoTimeProgram
    {
        /// <summary>
        /// The part of a time program command's type name before the name of the value it sets.
        /// </summary>
        private const string CommandMark = "_Command_";

        private static readonly XName _type = XName.Get("type", "http://www.w3.org/2001/XMLSchema-instance");

        /// <summary>
        /// Rows not yet played (time in min, value name, value text) by device number and method kind.
        /// </summary>
        private readonly Dictionary<Tuple<int, string>, List<Tuple<double, string, string>>> _rows =
            new Dictionary<Tuple<int, string>, List<Tuple<double, string, string>>>();

        /// <summary>
        /// Takes the rows of the programs (FlowProgram, TimeProgram, ...) of a downloaded method.
        /// </summary>
        public void Download(int deviceNumber, string methodXml)
        {
            XElement method = XElement.Parse(methodXml);
            var rows = new List<Tuple<double, string, string>>();
            foreach (XElement row in method.Elements().Where(one => one.Name.LocalName.EndsWith("Program")).Elements())
            {
                if (row.Element("Time") == null)
                {
                    continue;
                }
                double time = XmlConvert.ToDouble(row.Element("Time").Value);
                foreach (XElement value in row.Elements().Where(one => one.Name != "Time"))
                {
                    string type = (string)value.Attribute(_type) ?? string.Empty;
                    if (!value.HasElements)
                    {
                        rows.Add(Tuple.Create(time, value.Name.LocalName, value.Value));
                    }
                    else if (type.Contains(CommandMark))
                    {
                        rows.Add(Tuple.Create(time, type.Substring(type.LastIndexOf(CommandMark) + CommandMark.Length), value.Elements().First().Value));
                    }
                }
            }
            lock (_rows)
            {
                _rows[Tuple.Create(deviceNumber, method.Name.LocalName)] = rows;
            }
        }

        /// <summary>
        /// In a run (elapsedTime in ms from its start), writes the values of the device's rows whose
        /// time has come into the value store that holds their names (storeOf gives it, or null),
        /// as the stored value's type; each row is played once.
        /// </summary>
        public void Play(int deviceNumber, DemoRunStatus demoRunStatus, double elapsedTime, Func<string, Dictionary<string, IUCKeyValue>> storeOf)
        {
            if (demoRunStatus != DemoRunStatus.Running && demoRunStatus != DemoRunStatus.PerformTimeProgram)
            {
                return;
            }
            lock (_rows)
            {
                foreach (var rows in _rows.Where(one => one.Key.Item1 == deviceNumber).Select(one => one.Value))
                {
                    foreach (var row in rows.Where(one => one.Item1 * 60000 <= elapsedTime))
                    {
                        Dictionary<string, IUCKeyValue> store = storeOf(row.Item2);
                        IUCKeyValue value = (store != null && store.ContainsKey(row.Item2)) ? ToKeyValue(store[row.Item2], row.Item2, row.Item3) : null;
                        if (value != null)
                        {
                            store[row.Item2] = value;
                        }
                    }
                    rows.RemoveAll(one => one.Item1 * 60000 <= elapsedTime);
                }
            }
        }

        /// <summary>
        /// The text as a key value of the stored value's type, or null where it is not of that type.
        /// </summary>
        private static IUCKeyValue ToKeyValue(IUCKeyValue stored, string id, string text)
        {
            bool flag;
            int number;
            double real;
            if (stored is IUCKeyValueBool && bool.TryParse(text, out flag))
            {
                return new UCKeyValueBool(id, flag).GetInterface();
            }
            if (stored is IUCKeyValueInt && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return new UCKeyValueInt(id, number).GetInterface();
            }
            if (stored is IUCKeyValueDouble && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
            {
                return new UCKeyValueDouble(id, real).GetInterface();
            }
            if (stored is IUCKeyValueString)
            {
                return new UCKeyValueString(id, text).GetInterface();
            }
            return null;
        }
    }
}
