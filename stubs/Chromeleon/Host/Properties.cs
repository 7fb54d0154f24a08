// Stands in for the host's driver kit: properties that keep their value and run the driver's handlers when the host sets them.
using System;
using System.Globalization;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.System;
using Dionex.DDKProperties.SymbolLibrary;
using Dionex.DiOS.Interop.CmSymbols;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Dionex.Chromeleon.DDK.Property
{
    internal abstract class PropertyBase : Symbol, IProperty, Client.IProperty
    {
        protected PropertyBase(DDKHost host, string name, string helpText, IType valueType) : base(host, name, helpText)
        {
            ValueType = valueType;
        }

        public IType ValueType { get; }
        Client.IType Client.IProperty.ValueType { get { return (Client.IType)ValueType; } }
        private bool? _writeable;
        /// <summary>Whether a user or a program may set the property: as the driver marks it; unmarked, when the driver handles its sets (an OnSetProperty handler).</summary>
        public bool Writeable { get { return _writeable ?? OnSetProperty != null; } set { _writeable = value; } }
        public bool RampSyntax { get; set; }
        public override bool IsRampSyntax { get { return RampSyntax; } }
        internal bool IsBoolean { get; set; }
        internal override Client.SymbolType ClientType { get { return IsBoolean ? Client.SymbolType.BooleanProperty : Writeable ? Client.SymbolType.Parameter : Client.SymbolType.Property; } }

        /// <summary>The device the property belongs to (its nearest owning device).</summary>
        public IDevice Device
        {
            get
            {
                Symbols.ISymbol owner = Owner;
                while (owner != null && !(owner is IDevice)) { owner = owner.Owner; }
                return owner as IDevice;
            }
        }

        public event SetPropertyEventHandler OnSetProperty;
        public event SetPropertyEventHandler OnPreflightSetProperty;
        /// <summary>Handlers for ramps in a program, raised when a ramp step's time comes.</summary>
        public event SetRampEventHandler OnSetRamp;

        /// <summary>Current value as text ("" when the property has none).</summary>
        internal abstract string ValueText { get; }
        /// <summary>Checks and converts text as the data system does when a user enters a value.</summary>
        protected abstract SetPropertyEventArgs CreateArgs(string text, IRunContext context);
        /// <summary>Stores the value of args when the driver attached no handler.</summary>
        protected abstract void Store(SetPropertyEventArgs args);

        /// <summary>
        /// Sets the property as the data system does on a user's request: the driver's preflight
        /// handlers check the value (an error audited meanwhile refuses it), then its set handlers
        /// run; without set handlers the value is stored as given.
        /// </summary>
        internal void Set(string text)
        {
            if (!Writeable) { throw new InvalidOperationException(Path + " is read-only."); }
            var context = new RunContext(Host);
            Host.Preflight(Path, context, () => OnPreflightSetProperty?.Invoke(CreateArgs(text, context)));
            var args = CreateArgs(text, context);
            if (OnSetProperty != null) { OnSetProperty(args); }
            else { Store(args); }
        }

        /// <summary>A program's assignment of the property: preflight runs the preflight handlers, else the set handlers (or the value is stored).</summary>
        internal void Assign(string text, IRunContext context, bool preflight)
        {
            var args = CreateArgs(text, context);
            if (preflight) { OnPreflightSetProperty?.Invoke(args); }
            else if (OnSetProperty != null) { OnSetProperty(args); }
            else { Store(args); }
        }

        /// <summary>A program's ramp step of the property has come.</summary>
        internal void Ramp() { OnSetRamp?.Invoke(new SetRampEventArgs()); }

        /// <summary>The checked value of a program's assignment.</summary>
        internal IPropertyValue StepValueOf(string text, IRunContext context) { return StepValue.Of(CreateArgs(text, context)); }

        protected static double ParseNumber(string text, Func<string, double?> named)
        {
            double value;
            var namedValue = named(text);
            if (namedValue.HasValue) { return namedValue.Value; }
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)) { return value; }
            throw new FormatException("'" + text + "' is not a number or a named value.");
        }
    }

    internal class IntProperty : PropertyBase, IIntProperty, Client.INumericProperty
    {
        private readonly TypeInt _type;
        public IntProperty(DDKHost host, string name, string helpText, TypeInt type) : base(host, name, helpText, type) { _type = type; }
        public override SymbolType Type { get { return SymbolType.IntProperty; } }
        public int? Value { get; private set; }
        double? Client.INumericProperty.Value { get { return Value; } }
        public Client.ITypeNumeric DataType { get { return _type; } }
        internal override string ValueText { get { return Value.HasValue ? _type.NameOf(Value.Value) : string.Empty; } }

        /// <summary>Stores the value; one outside the type's range or named values is refused.</summary>
        public void Update(int? value)
        {
            if (value.HasValue) { _type.Check(value.Value, Path); }
            Value = value;
        }

        protected override SetPropertyEventArgs CreateArgs(string text, IRunContext context)
        {
            int? value = null;
            if (!string.IsNullOrEmpty(text))
            {
                value = (int)ParseNumber(text, t => _type.ValueOf(t));
                _type.Check(value.Value, Path);
            }
            return new SetIntPropertyEventArgs(this, context, context.ProgramTime, value);
        }

        protected override void Store(SetPropertyEventArgs args) { Update(((SetIntPropertyEventArgs)args).NewValue); }
    }

    internal class DoubleProperty : PropertyBase, IDoubleProperty, Client.INumericProperty
    {
        private readonly TypeDouble _type;
        public DoubleProperty(DDKHost host, string name, string helpText, TypeDouble type) : base(host, name, helpText, type) { _type = type; }
        public override SymbolType Type { get { return SymbolType.DoubleProperty; } }
        public double? Value { get; private set; }
        public Client.ITypeNumeric DataType { get { return _type; } }
        internal override string ValueText { get { return Value.HasValue ? _type.NameOf(Value.Value) : string.Empty; } }

        /// <summary>Stores the value; one outside the type's range or named values is refused.</summary>
        public void Update(double? value)
        {
            if (value.HasValue) { _type.Check(value.Value, Path); }
            Value = value;
        }

        protected override SetPropertyEventArgs CreateArgs(string text, IRunContext context)
        {
            double? value = null;
            if (!string.IsNullOrEmpty(text))
            {
                value = ParseNumber(text, t => _type.ValueOf(t));
                _type.Check(value.Value, Path);
            }
            return new SetDoublePropertyEventArgs(this, context, context.ProgramTime, value);
        }

        protected override void Store(SetPropertyEventArgs args) { Update(((SetDoublePropertyEventArgs)args).NewValue); }
    }

    internal class StringProperty : PropertyBase, IStringProperty, Client.IStringProperty
    {
        private readonly TypeString _type;
        public StringProperty(DDKHost host, string name, string helpText, TypeString type) : base(host, name, helpText, type) { _type = type; }
        public override SymbolType Type { get { return SymbolType.StringProperty; } }
        public string Value { get; private set; }
        internal override string ValueText { get { return Value ?? string.Empty; } }

        /// <summary>Stores the value; a text longer than the type allows is refused.</summary>
        public void Update(string value)
        {
            _type.Check(value, Path);
            Value = value;
        }

        protected override SetPropertyEventArgs CreateArgs(string text, IRunContext context)
        {
            _type.Check(text, Path);
            return new SetStringPropertyEventArgs(this, context, context.ProgramTime, text);
        }

        protected override void Store(SetPropertyEventArgs args) { Update(((SetStringPropertyEventArgs)args).NewValue); }
    }

    /// <summary>The value a program step gives a property.</summary>
    internal abstract class StepValue : IPropertyValue
    {
        public IProperty Property { get; private set; }

        internal static IPropertyValue Of(SetPropertyEventArgs args)
        {
            StepValue value;
            if (args is SetIntPropertyEventArgs) { value = new IntValue { Value = ((SetIntPropertyEventArgs)args).NewValue }; }
            else if (args is SetDoublePropertyEventArgs) { value = new DoubleValue { Value = ((SetDoublePropertyEventArgs)args).NewValue }; }
            else { value = new StringValue { Value = ((SetStringPropertyEventArgs)args).NewValue }; }
            value.Property = args.Property;
            return value;
        }

        private class IntValue : StepValue, IIntPropertyValue { public int? Value { get; set; } }
        private class DoubleValue : StepValue, IDoublePropertyValue { public double? Value { get; set; } }
        private class StringValue : StepValue, IStringPropertyValue { public string Value { get; set; } }
    }
}
