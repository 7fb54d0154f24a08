/*
 * Carries one signal's settings and moves them between XML and other ISignalSettings
 * implementations. These are its identity (signal ID, module ID, trace number, type), an enabled
 * flag, a name, a unit, an x-axis unit, a factor and optional min, max and digit values. Parse
 * reads the Signal element that ToXElement writes. MinValue, MaxValue and Digit are neither
 * written nor read there, so they come back null. ConvetToSignalSettings copies from any
 * ISignalSettings.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public class SignalSettings : ISignalSettingsIdentification, ISignalSettings, ISpectrumSignalSettings
	{
		public SignalSettings()
		{
		}

		/// <summary>
		/// Leaves ModuleID, Name, Unit and XUnit empty, Enabled true and Factor 1.0.
		/// </summary>
		public SignalSettings( SignalType type, string id, int num )
		{
			_type = type;
			_signalID = id;
			_traceNum = num;
		}

		private SignalSettings( SignalType type, string id, string moduleID, int num, bool enabled,
			string name, string unit, double factor )
		{
			_type = type;
			_traceNum = num;
			_signalID = id;
			_moduleID = moduleID;
			_enabled = enabled;
			_name = name;
			_unit = unit;
			_factor = factor;
			// This overload fixes the x-axis unit to "min"; the one below takes it from the
			// caller.
			_xUnit = "min";
		}

		private SignalSettings( SignalType type, string id, string moduleID, int num, bool enabled, 
			string name, string unit, string xUnit, double factor )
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

		#region member
		private string _signalID = string.Empty;
		private string _moduleID = string.Empty;
		private int _traceNum;
		private SignalType _type = SignalType.Chromatogram;
		#endregion
		#region property
		public string SignalID
		{
			get{ return _signalID; }
		}

		public string ModuleID
		{
			get { return _moduleID; }
			set { _moduleID = value; }
		}

		public int TraceNum
		{
			get { return _traceNum; }
		}

		public SignalType Type
		{
			get { return _type; }
		}
		#endregion

		#region property
		private bool _enabled = true;

		public bool Enabled
		{
			get { return _enabled; }
			set{ _enabled = value; }
		}
		#endregion


		public static SignalSettings Parse( XElement signalElement )
		{
			// Every child element must exist, since .Value on a missing one throws; Type must name
			// a SignalType member or be numeric.
			string _signalID = signalElement.Element( "SignalID" ).Value;
			string _moduleID = signalElement.Element( "ModuleID" ).Value;
			int _traceNum = int.Parse( signalElement.Element( "TraceNum" ).Value );
			SignalType _type = (SignalType)Enum.Parse( typeof( SignalType ), signalElement.Element( "Type" ).Value );

			// Only the exact text "true" enables the signal, which matches the "true"/"false" that
			// ToXElement writes for a bool.
			bool _enabled = signalElement.Element( "Enabled" ).Value == "true";

			string _name = signalElement.Element( "Name" ).Value;
			string _unit = signalElement.Element( "Unit" ).Value;
			string _xUnit = signalElement.Element( "XUnit" ).Value;
			// XmlConvert parses culture-independently, which matches the invariant text XElement
			// writes for a double.
			double _factor = XmlConvert.ToDouble( signalElement.Element( "Factor" ).Value );
			
			return new SignalSettings(_type, _signalID, _traceNum ){ModuleID = _moduleID, Enabled =  _enabled, Name = _name, Unit = _unit, XUnit = _xUnit, Factor = _factor};
		}

		public XElement ToXElement()
		{
			return new XElement( "Signal",
				new XElement( "SignalID", SignalID ),
				new XElement( "ModuleID", ModuleID ),
				new XElement( "TraceNum", TraceNum ),
				new XElement( "Type", Type ),
				new XElement( "Enabled", Enabled ),
				new XElement( "Name", Name ),
				new XElement( "Factor", Factor ),
				new XElement( "Unit", Unit ),
				new XElement( "XUnit", XUnit )
				);
		}
		#region Name・Unit・Factorプロパティの実装
		private string _name = string.Empty;
		private string _unit = string.Empty;
		private string _xUnit= string.Empty;
		/// <summary>
		/// 1.0 is exact as a float, so the default factor is exactly 1.
		/// </summary>
		private double _factor = 1.0f;

		public string Name
		{
			get{ return _name; }
			set{ _name = value; }
		}

		public string Unit
		{
			get{ return _unit; }
			set{ _unit = value; }
		}

		public string XUnit
		{
			get { return _xUnit; }
			set { _xUnit = value; }
		}

		public double Factor
		{
			get{ return _factor; }
			set{ _factor = value; }
		}
		#endregion

		public static SignalSettings ConvetToSignalSettings( ISignalSettings signal )
		{
			SignalSettings result = new SignalSettings( signal.Type, signal.SignalID, signal.TraceNum );
			result.ModuleID = signal.ModuleID;
			result.Enabled = signal.Enabled;
			result.Factor = signal.Factor;
			result.Name = signal.Name;
			result.Unit = signal.Unit;
			// A Spectrum source must also implement ISpectrumSignalSettings; for other types XUnit
			// stays empty.
			if ( signal.Type == SignalType.Spectrum )
			{
				var spectrum = signal as ISpectrumSignalSettings;
				result.XUnit = spectrum.XUnit;
			}
			// Range and digit values are copied only from sources that implement
			// ISignalSettingsIdentification; otherwise they stay null.
			var sig = signal as ISignalSettingsIdentification;
			if ( sig != null )
			{
				result.MinValue = sig.MinValue;
				result.MaxValue = sig.MaxValue;
				result.Digit = sig.Digit;
			}
			return result;
		}

		#region property
		public double? MinValue { get; set; }

		public double? MaxValue { get; set; }

		public int? Digit { get; set; }
		#endregion
	}
}
