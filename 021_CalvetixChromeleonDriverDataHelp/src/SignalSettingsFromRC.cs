/*
 * Holds the settings of one signal behind ISpectrumSignalSettings. Two public constructors differ
 * only in whether the x-axis unit is set, and both start the signal as enabled. ID, trace number
 * and type are fixed after construction, while name, unit, factor, x unit and Enabled can be
 * changed.
 */
using System;
using Calvetix.ChromeleonDriver.AbstructInstrument;

namespace Calvetix.ChromeleonDriver.DataHelper
{
	/// <summary>
	/// SignalSettingsのRC版。
	/// </summary>
	class SignalSettingsFromRC : ISpectrumSignalSettings
	{
		private string _signalID;
		private int _traceNumber;
		private SignalType _type;
		private string _nmae;
		private string _unit;
		private string _xUnit;
		private double _factor;

		/// <summary>
		/// Being private, this leaves the two constructors below as the only ways to create an
		/// instance from outside.
		/// </summary>
		private SignalSettingsFromRC() {}

		/// <summary>
		/// XUnit stays null when this constructor is used.
		/// </summary>
		public SignalSettingsFromRC(string signalID, int traceNumber, SignalType type, string name, string unit, double factor) {
			this._signalID = signalID;
			this._traceNumber = traceNumber;
			this._type = type;
			this._nmae = name;
			this._unit = unit;
			this._factor = factor;
			// Every signal starts enabled until a caller sets Enabled to false.
			this.Enabled = true;
		}

		/// <summary>
		/// IDriverInterface クロマトグラムのみ
		/// </summary>
		public SignalSettingsFromRC(string signalID, int traceNumber, SignalType type, string name, string unit, string xUnit, double factor) {
			this._signalID = signalID;
			this._traceNumber = traceNumber;
			this._type = type;
			this._nmae = name;
			this._unit = unit;
			this._xUnit = xUnit;
			this._factor = factor;
			this.Enabled = true;
		}

		public string SignalID {
			get { return this._signalID; }
		}

		public int TraceNum {
			get { return this._traceNumber; }
		}

		public SignalType Type {
			get { return this._type; }
		}

		public bool Enabled { get; set; }

		public string Name {
			get { return this._nmae; }
			set { this._nmae = value; }
		}

		public string Unit {
			get { return this._unit; }
			set { this._unit = value; }
		}

		public double Factor {
			get { return this._factor; }
			set { this._factor = value; }
		}

		public string XUnit {
			get { return this._xUnit; }
			set { this._xUnit = value; }
		}
	}
}
