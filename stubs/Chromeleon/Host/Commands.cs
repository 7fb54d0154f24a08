// Stands in for the host's driver kit: commands that run the driver's handlers when the host runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Dionex.DDKProperties.SymbolLibrary;
using Dionex.DiOS.Interop.CmSymbols;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Dionex.Chromeleon.DDK.Command
{
    internal class Command : Symbol, ICommand, Client.ICommand
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        public Command(DDKHost host, string name, string helpText) : base(host, name, helpText) { }
        public override SymbolType Type { get { return SymbolType.Command; } }
        internal override Client.SymbolType ClientType { get { return Client.SymbolType.Command; } }
        public IDevice Device { get { return Owner as IDevice; } }
        bool Client.IProperty.Writeable { get { return true; } }
        Client.IType Client.IProperty.ValueType { get { return null; } }
        internal IList<Parameter> Parameters { get { return _parameters; } }
        /// <summary>What the data system itself does before the driver's handlers run.</summary>
        internal Action<RetentionTime> BeforeHandlers { get; set; }

        public event CommandEventHandler OnCommand;
        public event CommandEventHandler OnPreflightCommand;

        internal void AddParameter(Parameter parameter) { _parameters.Add(parameter); }
        public IParameter FindParameter(string name) { return _parameters.FirstOrDefault(p => p.Name == name); }

        /// <summary>
        /// Runs the command as the data system does on a user's request: the driver's preflight
        /// handlers check it (an error audited meanwhile refuses it), then its handlers run.
        /// Arguments are "Name=Value" or, in parameter order, plain values.
        /// </summary>
        internal void Run(string[] arguments)
        {
            var values = new Dictionary<IParameter, IParameterValue>();
            for (int i = 0; i < arguments.Length; i++)
            {
                var parts = arguments[i].Split(new[] { '=' }, 2);
                var parameter = parts.Length == 2 ? (Parameter)FindParameter(parts[0]) : (i < _parameters.Count ? _parameters[i] : null);
                if (parameter == null) { throw new ArgumentException(Path + " has no parameter for '" + arguments[i] + "'."); }
                values[parameter] = parameter.Parse(parts[parts.Length - 1]);
            }
            var context = new RunContext(Host);
            Host.Preflight(Path, context, () => OnPreflightCommand?.Invoke(new CommandEventArgs(this, context, new RetentionTime(0, true), values)));
            Execute(context, new RetentionTime(0, true), false, values);
        }

        /// <summary>Runs the driver's preflight handlers (preflight true) or, after what the data system itself does, its handlers.</summary>
        internal void Execute(IRunContext context, RetentionTime time, bool preflight, IDictionary<IParameter, IParameterValue> values = null)
        {
            var args = new CommandEventArgs(this, context, time, values ?? new Dictionary<IParameter, IParameterValue>());
            if (preflight) { OnPreflightCommand?.Invoke(args); return; }
            BeforeHandlers?.Invoke(time);
            OnCommand?.Invoke(args);
        }
    }

    internal class Parameter : IParameter
    {
        private readonly IType _type;
        public Parameter(string name, IType type) { Name = name; _type = type; }
        public string Name { get; }

        internal IParameterValue Parse(string text)
        {
            var intType = _type as TypeInt;
            if (intType != null)
            {
                int value = intType.ValueOf(text).HasValue ? (int)intType.ValueOf(text).Value : int.Parse(text, global::System.Globalization.CultureInfo.InvariantCulture);
                intType.Check(value, Name);
                return new IntParameterValue(value);
            }
            var doubleType = (TypeDouble)_type;
            double number = doubleType.ValueOf(text) ?? double.Parse(text, global::System.Globalization.CultureInfo.InvariantCulture);
            doubleType.Check(number, Name);
            return new DoubleParameterValue(number);
        }
    }

    internal class IntParameterValue : IIntParameterValue
    {
        public IntParameterValue(int value) { Value = value; }
        public int Value { get; }
    }

    internal class DoubleParameterValue : IDoubleParameterValue
    {
        public DoubleParameterValue(double value) { Value = value; }
        public double Value { get; }
    }
}
