using System;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    /// <summary>
    /// a class managing the items of signal settings that comes from universal control
    /// </summary>
    class SignalSettingsFromUC : ISpectrumSignalSettings
    {
        /// <summary> signal unique id constructed from module id and trace num. </summary>
        private string _signalID;

        /// <summary> module id </summary>
        private string _moduleID;

        /// <summary> trace number </summary>
        private int _traceNumber;

        /// <summary> signal type. </summary>
        private SignalType _type;

        /// <summary> signal name </summary>
        private string _nmae;

        /// <summary> signal unit </summary>
        private string _unit;

        /// <summary>x-axis signal unit</summary>
        private string _xUnit;

        /// <summary> signal factor </summary>
        private double _factor;

        /// <summary>
        /// ctor
        /// </summary>
        private SignalSettingsFromUC()
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="signalID">a unique signal id</param>
        /// <param name="moduleID">source module id</param>
        /// <param name="traceNumber">trace number</param>
        /// <param name="type">signal type.</param>
        /// <param name="name">signal name</param>
        /// <param name="unit">signal unit</param>
        /// <param name="factor">signal factor</param>
        public SignalSettingsFromUC(string signalID, string moduleID, int traceNumber, SignalType type, string name, string unit, double factor)
        {
            // Enabled starts true for every new signal, so a caller must clear it to leave a
            // signal out. This overload leaves the x-axis unit null.
            this._signalID = signalID;
            this._moduleID = moduleID;
            this._traceNumber = traceNumber;
            this._type = type;
            this._nmae = name;
            this._unit = unit;
            this._factor = factor;
            this.Enabled = true;
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="signalID">a unique signal id</param>
        /// <param name="moduleID">source module id</param>
        /// <param name="traceNumber">trace number</param>
        /// <param name="type">signal type.</param>
        /// <param name="name">signal name</param>
        /// <param name="unit">signal unit</param>
        /// <param name="xUnit">x-axis signal unit</param>
        /// <param name="factor">signal factor</param>
        public SignalSettingsFromUC(string signalID, string moduleID, int traceNumber, SignalType type, string name, string unit, string xUnit, double factor)
        {
            // Same as the seven-argument constructor, but it also sets the x-axis unit. Enabled
            // again starts true.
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
        /// SignalID, TraceNum and Type are fixed at construction. ModuleID, Name, Unit, Factor and
        /// XUnit can change later, so SignalID is not recomputed when ModuleID changes.
        /// </summary>
        public string SignalID
        {
            get { return _signalID; }
        }

        public string ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        public int TraceNum
        {
            get { return _traceNumber; }
        }

        public SignalType Type
        {
            get { return _type; }
        }

        public bool Enabled { get; set; }

        public string Name
        {
            get { return _nmae; }
            set { _nmae = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public double Factor
        {
            get { return _factor; }
            set { _factor = value;}
        }

        /// <summary>
        /// Null when the seven-argument constructor was used.
        /// </summary>
        public string XUnit
        {
            get { return _xUnit; }
            set { _xUnit = value;}
        }
    }
}
