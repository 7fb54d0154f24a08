using Calvetix.ChromeleonDriver.AbstructInstrument;
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.InstrumentDomain
{
    /// <summary>
    /// Contains maesurement signal setting such as its id, enable or not, measurement unit etc...
    /// </summary>
    public class SignalSettings : ISpectrumSignalSettings, ISignalSettings
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SignalSettings()
        {
        }
        private string _signalID = string.Empty;
        private SignalType _type = SignalType.Chromatogram;
        private bool _enabled = true;
        private string _name = string.Empty;
        private string _unit = string.Empty;
        private string _xUnit = string.Empty;
        private double _factor = 1.0d;
        private int _traceNum = 0;
        
        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="type">Measure type</param>
        /// <param name="id">Measurement signal ID</param>
        /// <param name="num">Trace number</param>
        public SignalSettings(SignalType type, string id, int num)
        {
            _type = type;
            _signalID = id;
            _traceNum = num;
        }

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="type">Measure type</param>
        /// <param name="id">Measurement signal ID</param>
        /// <param name="num">Trace number</param>
        /// <param name="enabled">Whether measurement signal is enabled</param>
        /// <param name="name">Name of the signal</param>
        /// <param name="unit">Measurement unit</param>
        /// <param name="factor">Measurement factor</param>
        private SignalSettings(SignalType type, string id, int num, bool enabled, string name, string unit, double factor)
        {
            _type = type;
            _traceNum = num;
            _signalID = id;
            _enabled = enabled;
            _name = name;
            _unit = unit;
            _factor = factor;
            // This overload fixes the X axis unit to minutes, the unit for signals plotted against
            // time.
            _xUnit = "min";
        }

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="type">Measure type</param>
        /// <param name="id">Measurement signal ID</param>
        /// <param name="num">Trace number</param>
        /// <param name="enabled">Whether measurement signal is enabled</param>
        /// <param name="name">Name of the signal</param>
        /// <param name="unit">Measurement unit</param>
        /// <param name="xUnit">X axis unit</param>
        /// <param name="factor">Measurement factor</param>
        private SignalSettings(SignalType type, string id, int num, bool enabled, string name, string unit, string xUnit, double factor)
        {
            _type = type;
            _traceNum = num;
            _signalID = id;
            _enabled = enabled;
            _name = name;
            _unit = unit;
            _factor = factor;
            _xUnit = xUnit;
        }

        /// <summary>
        /// Measurement signal ID
        /// </summary>
        public string SignalID
        {
            get { return _signalID; }
        }
        /// <summary>
        /// Trace number
        /// </summary>
        public int TraceNum
        {
            get { return _traceNum; }
        }

        /// <summary>
        /// Data type of measurement signal
        /// </summary>
        public SignalType Type
        {
            get { return _type; }
        }

        /// <summary>
        /// True if enabled
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Name of this instance
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Measurement unit
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// X axis unit
        /// </summary>
        public string XUnit
        {
            get { return _xUnit; }
            set { _xUnit = value; }
        }

        /// <summary>
        /// Measurement factor
        /// </summary>
        public double Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }

        /// <summary>
        /// Parse xml text
        /// </summary>
        /// <param name="signalElement">Signal xml doc</param>
        /// <returns>Signal instance</returns>
        public static SignalSettings Parse(XElement signalElement)
        {
            string signalID = signalElement.Element("SignalID").Value;
            // The integer is parsed with the current culture, while Factor below is parsed with
            // the invariant culture.
            int traceNum = int.Parse(signalElement.Element("TraceNum").Value);
            SignalType type = (SignalType)Enum.Parse(typeof(SignalType), signalElement.Element("Type").Value);
            bool enabled = (signalElement.Element("Enabled").Value == "true");
            string name = signalElement.Element("Name").Value;
            string unit = signalElement.Element("Unit").Value;
            string xUnit = signalElement.Element("XUnit").Value;
            // Factor is parsed with the invariant culture so "0.5" reads the same on systems whose
            // decimal separator is a comma.
            double factor = Double.Parse(signalElement.Element("Factor").Value, CultureInfo.InvariantCulture);

            // Element order in the XML does not matter, since each value is fetched by name; a
            // missing element throws a null reference.
            return new SignalSettings(type, signalID, traceNum) { Enabled = enabled, Name = name, Unit = unit, XUnit = xUnit, Factor = factor };
        }

        /// <summary>
        ///  Convert to xml text
        /// </summary>
        /// <returns>Signal xml doc</returns>
        public XElement ToXElement()
        {
            // LINQ to XML writes double and bool values in invariant XML form, matching the
            // invariant parsing of Factor and the "true" check in Parse.
            return new XElement("Signal",
                    new XElement("SignalID", SignalID),
                    new XElement("TraceNum", TraceNum),
                    new XElement("Type", Type),
                    new XElement("Enabled", Enabled),
                    new XElement("Name", Name),
                    new XElement("Factor", Factor),
                    new XElement("Unit", Unit),
                    new XElement("XUnit", XUnit)
                    );
        }

        /// <summary>
        /// Convert from ISignalsetings to SignalSettings type.
        /// </summary>
        /// <param name="signal">Signal instance</param>
        /// <returns>Signal instance</returns>
        public static SignalSettings ConvetToSignalSettings(ISignalSettings signal)
        {
            SignalSettings signalSetting = new SignalSettings(signal.Type, signal.SignalID, signal.TraceNum);
            signalSetting.Enabled = signal.Enabled;
            signalSetting.Factor = signal.Factor;
            signalSetting.Name = signal.Name;
            signalSetting.Unit = signal.Unit;
            // Only spectrum signals carry an X axis unit; other types keep the empty default.
            if (signal.Type == SignalType.Spectrum)
            {
                // The cast assumes any spectrum signal also implements ISpectrumSignalSettings; if
                // not, spSignal is null and the next line throws.
                ISpectrumSignalSettings spSignal = signal as ISpectrumSignalSettings;
                signalSetting.XUnit = spSignal.XUnit;
            }
            return signalSetting;
        }
    }
}
