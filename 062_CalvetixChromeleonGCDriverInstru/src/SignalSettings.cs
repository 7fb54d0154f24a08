/*
 * Describes one acquisition signal with its type, ID, module, trace number, enabled flag, name, Y
 * unit, X unit, scale factor and optional min, max and digit values. The class moves a signal to
 * and from a Signal XML element, and copies one from any ISignalSettings implementation. Parse
 * reads back exactly the elements that ToXElement writes. MinValue, MaxValue and Digit are not in
 * the XML, so they survive only through ConvetToSignalSettings.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.ConfigInterfaces;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class SignalSettings : ISignalSettingsIdentification, ISpectrumSignalSettings
    {
        public SignalSettings()
        {
        }

        string _signalID = string.Empty;
        string _moduleID = string.Empty;
        int _traceNum = 0;
        SignalType _type = SignalType.Chromatogram;
        bool _enabled = true;
        string _name = string.Empty;
        string _unit = string.Empty;
        string _xUnit = string.Empty;
        double _factor = 1.0;

        /// <summary>
        /// Fields not passed in keep their defaults: enabled, a factor of 1.0, and empty name,
        /// unit, module and X unit.
        /// </summary>
        public SignalSettings(SignalType type, string id, int num)
        {
            _type = type;
            _signalID = id;
            _traceNum = num;
        }

        /// <summary>
        /// This overload always sets the X unit to "min"; the other private overload takes it as an
        /// argument.
        /// </summary>
        SignalSettings(SignalType type, string id, string moduleID, int num, bool enabled, string name, string unit, double factor)
        {
            _type = type;
            _traceNum = num;
            _signalID = id;
            _moduleID = moduleID;
            _enabled = enabled;
            _name = name;
            _unit = unit;
            _factor = factor;
            _xUnit = "min";
        }

        SignalSettings(SignalType type, string id, string moduleID, int num, bool enabled, string name, string unit, string xUnit, double factor)
        {
            _type = type;
            _traceNum = num;
            _signalID = id;
            _moduleID = moduleID;
            _enabled = enabled;
            _name = name;
            _unit = unit;
            _factor = factor;
            _xUnit = xUnit;
        }
        public string SignalID
        {
            get
            {
                return _signalID;
            }
        }

        public string ModuleID
        {
            get
            {
                return _moduleID;
            }
            set
            {
                _moduleID = value;
            }
        }

        public int TraceNum
        {
            get
            {
                return _traceNum;
            }
        }

        public SignalType Type
        {
            get
            {
                return _type;
            }
        }

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        public string XUnit
        {
            get { return _xUnit; }
            set { _xUnit = value; }
        }

        public double Factor
        {
            get
            {
                return _factor;
            }
            set
            {
                _factor = value;
            }
        }

        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }
        public int? Digit { get; set; }

        /// <summary>
        /// Every element is required; if any one is missing, reading Value from the null element
        /// throws. TraceNum and Factor use XmlConvert, so they must be in invariant XML form, for
        /// example 1.5 and not 1,5. Enum.Parse expects the enum name that ToXElement writes.
        /// MinValue, MaxValue and Digit stay null.
        /// </summary>
        public static SignalSettings Parse(XElement signalElement)
        {
            string id = signalElement.Element("SignalID").Value;
            string moduleID = signalElement.Element("ModuleID").Value;
            int num = XmlConvert.ToInt32(signalElement.Element("TraceNum").Value);
            SignalType type = (SignalType)Enum.Parse(typeof(SignalType), signalElement.Element("Type").Value);
            // Only lower-case true counts as enabled, which matches how XElement writes a bool.
            bool isEnabled = signalElement.Element("Enabled").Value == "true" ? true : false;
            string name = signalElement.Element("Name").Value;
            string unit = signalElement.Element("Unit").Value;
            string xUnit = signalElement.Element("XUnit").Value;
            double factor = XmlConvert.ToDouble(signalElement.Element("Factor").Value);
            return new SignalSettings(type, id, moduleID, num, isEnabled, name, unit, xUnit, factor);
        }

        /// <summary>
        /// XElement writes the bool as true or false, the double in invariant XML form and the enum
        /// as its name, so Parse can read each one back. The element order differs from Parse,
        /// which finds elements by name.
        /// </summary>
        public XElement ToXElement()
        {
            return new XElement("Signal",
                new XElement("SignalID", SignalID),
                new XElement("ModuleID", ModuleID),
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
        /// Makes a detached copy of the signal. The X unit stays empty unless the signal is a
        /// spectrum.
        /// </summary>
        public static SignalSettings ConvetToSignalSettings(ISignalSettings signal)
        {
            SignalSettings target = new SignalSettings(signal.Type, signal.SignalID, signal.TraceNum);
            target.ModuleID = signal.ModuleID;
            target.Enabled = signal.Enabled;
            target.Factor = signal.Factor;
            target.Name = signal.Name;
            target.Unit = signal.Unit;
            // Only spectrum signals copy XUnit, and the cast assumes such a signal also implements
            // ISpectrumSignalSettings; otherwise this throws.
            if (signal.Type == SignalType.Spectrum)
            {
                ISpectrumSignalSettings spectrum = signal as ISpectrumSignalSettings;
                target.XUnit = spectrum.XUnit;
            }
            ISignalSettingsIdentification identify = signal as ISignalSettingsIdentification;
            // For other implementations the cast gives null, and MinValue, MaxValue and Digit stay
            // null.
            if (identify != null)
            {
                target.MinValue = identify.MinValue;
                target.MaxValue = identify.MaxValue;
                target.Digit = identify.Digit;
            }

            return target;
        }
    }
}
