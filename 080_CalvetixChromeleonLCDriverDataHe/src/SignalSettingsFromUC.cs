/*
 * Describes one signal built from UC trace information. Signal ID, trace number and type are fixed
 * by the constructor. Module ID, name, unit, x-axis unit, factor and Enabled can be changed later.
 * DeviceSettingsHelper creates these for chromatogram, aux and spectrum traces.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    using System;

    using Calvetix.ChromeleonLCDriver.AbstructInstrument;

    internal class SignalSettingsFromUC : ISignalSettings, ISpectrumSignalSettings
    {
        string _signalID;
        string _moduleID;
        int _traceNumber;
        SignalType _type;
        string _nmae;
        string _unit;
        string _xUnit;
        double _factor;

        /// <summary>
        /// Being private, it means every instance comes from a public constructor and so starts
        /// enabled.
        /// </summary>
        private SignalSettingsFromUC()
        {

        }

        /// <summary>
        /// Leaves _xUnit null, so XUnit is null for chromatogram and aux entries built this way.
        /// </summary>
        public SignalSettingsFromUC(string signalID, string moduleID, int traceNumber, SignalType type, string name, string unit, double factor)
        {
            this._signalID = signalID;
            this._moduleID = moduleID;
            this._traceNumber = traceNumber;
            this._type = type;
            this._nmae = name;
            this._unit = unit;
            this._factor = factor;

            // Every new entry starts enabled, whichever public constructor is used.
            this.Enabled = true;
        }

        /// <summary>
        /// The same as the seven-argument constructor, plus the x-axis unit, which
        /// DeviceSettingsHelper fills from a spectrum's XAxisTitle.
        /// </summary>
        public SignalSettingsFromUC(string signalID, string moduleID, int traceNumber, SignalType type, string name, string unit, string xUnit ,double factor)
        {
            this._signalID = signalID;
            this._moduleID = moduleID;
            this._traceNumber = traceNumber;
            this._type = type;
            this._nmae = name;
            this._unit = unit;
            this._xUnit = xUnit;
            this._factor = factor;

            this.Enabled = true;
        }

        /// <summary>
        /// Gets Signal name.
        /// </summary>
        public string SignalID
        {
            // There is no setter, so the ID given at construction cannot change.
            get { return _signalID; }
        }

        public string ModuleID
        {
            get
            {
                return _moduleID;
            }
            set { _moduleID = value; }
        }

        public int TraceNum
        {
            // The 1-based trace index used to query the config interface.
            get { return _traceNumber; }
        }

        public SignalType Type
        {
            get { return _type; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether ENABLED to target.
        /// </summary>
        public bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// Gets name.
        /// </summary>
        public string Name
        {
            get { return _nmae; }
            set { _nmae = value; }
        }

        /// <summary>
        /// Gets unit.
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        /// <summary>
        /// Gets conversion factor of AD converter.
        /// </summary>
        public double Factor
        {
            get { return _factor; }
            // All entries created in DeviceSettingsHelper start at 1.0.
            set { _factor = value; }
        }
        public string XUnit
        {
            get { return _xUnit; }
            set { _xUnit = value; }
        }
    }
}
