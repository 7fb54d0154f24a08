// Stands in for the host's driver kit: the method editor's side (device models, pages, the method being edited).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK.Command;
using Dionex.Chromeleon.DDK.Property;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Dionex.Chromeleon.Hosting;

namespace Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.Extensibility.HostedEditors
{
    /// <summary>What an editor plug-in's Initialize gets: its device and the places to add pages to.</summary>
    internal class EditorPlugIn : IEditorPlugIn
    {
        public EditorPlugIn(string driverID, ISymbol symbol)
        {
            DriverID = driverID;
            Symbol = symbol;
            _models = new DeviceModelCollection(_system);
        }
        public ISymbol Symbol { get; }
        public string DriverID { get; }
        public IDeviceModelCollection DeviceModels { get { return _models; } }
        public IChromatographySystem System { get { return _system; } }
        private readonly ChromatographySystem _system = new ChromatographySystem();
        private readonly DeviceModelCollection _models;

        private class DeviceModelCollection : List<IDeviceModel>, IDeviceModelCollection
        {
            private readonly IChromatographySystem _system;
            public DeviceModelCollection(IChromatographySystem system) { _system = system; }
            public IDeviceModel Add(ISymbol symbol, Icon icon)
            {
                var model = new DeviceModel(symbol, icon, _system);
                Add(model);
                return model;
            }
        }
    }

    internal class DeviceModel : IDeviceModel
    {
        private readonly IChromatographySystem _system;
        public DeviceModel(ISymbol symbol, Icon icon, IChromatographySystem system) { Symbol = symbol; Icon = icon; _system = system; }
        public ISymbol Symbol { get; }
        internal Icon Icon { get; }
        public IWizardPageCollection WizardPages { get; } = new WizardPageCollection();
        public IEditorDeviceViewCollection EditorDeviceViews { get; } = new EditorDeviceViewCollection();
        public IPage CreatePage(Control control, string caption, ISymbol symbol) { return new Page(control, caption, symbol, _system); }

        /// <summary>Pages of the method wizard, in wizard order.</summary>
        private class WizardPageCollection : IWizardPageCollection
        {
            private readonly List<KeyValuePair<WizardPageOrder, IPage>> _pages = new List<KeyValuePair<WizardPageOrder, IPage>>();
            public void Add(IPage page, WizardPageOrder order) { _pages.Add(new KeyValuePair<WizardPageOrder, IPage>(order, page)); }
            public IEnumerator<IPage> GetEnumerator() { return _pages.OrderBy(p => p.Key).Select(p => p.Value).GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>Views of the method editor, in editor order.</summary>
        private class EditorDeviceViewCollection : IEditorDeviceViewCollection
        {
            private readonly List<KeyValuePair<EditorViewOrder, IEditorDeviceView>> _views = new List<KeyValuePair<EditorViewOrder, IEditorDeviceView>>();
            public IEditorDeviceView Add(EditorViewOrder order)
            {
                var view = new EditorDeviceView();
                _views.Add(new KeyValuePair<EditorViewOrder, IEditorDeviceView>(order, view));
                return view;
            }
            public IEnumerator<IEditorDeviceView> GetEnumerator() { return _views.OrderBy(v => v.Key).Select(v => v.Value).GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        private class EditorDeviceView : IEditorDeviceView
        {
            public IList<IPage> Pages { get; } = new List<IPage>();
        }
    }

    internal class Page : IPage
    {
        private readonly IChromatographySystem _system;
        public Page(Control control, string caption, ISymbol symbol, IChromatographySystem system)
        {
            Control = control;
            Caption = caption;
            Symbol = symbol;
            _system = system;
        }
        public string Caption { get; }
        public Control Control { get; }
        internal ISymbol Symbol { get; }
        internal EditorComponent EditorComponent { get; private set; }
        public IEditorComponent Component { get { return EditorComponent; } }
        /// <summary>Raised by the host's help button; the host here has none, so handlers are only kept.</summary>
        public event EventHandler<HandledEventArgs> ShowHelp;

        /// <summary>Gives the page its method; the page control is initialized once.</summary>
        internal void Enter(IEditMethod method)
        {
            bool first = EditorComponent == null;
            if (first) { EditorComponent = new EditorComponent(method, _system); }
            var init = Control as IInitPage;
            if (first && init != null) { init.Initialize(this, method); }
            EditorComponent.RaiseEnter();
        }
    }

    internal class EditorComponent : IEditorComponent
    {
        public EditorComponent(IEditMethod method, IChromatographySystem system) { EditMethod = method; SystemComponent = system; }
        public IEditMethod EditMethod { get; }
        public IChromatographySystem SystemComponent { get; }
        /// <summary>The host never disables a page.</summary>
        public bool? Enabled { get { return true; } }
        public event EventHandler<SessionEventArgs> DeviceViewSessionEnterEvent;
        public event EventHandler<SessionEventArgs> DeviceViewSessionLeaveEvent;
        public event EventHandler<PageValidationArgs> PageValidationEvent;
        public event EventHandler<EnabledChangedEventArgs> EnabledChanged;

        internal void RaiseEnter() { DeviceViewSessionEnterEvent?.Invoke(this, new SessionEventArgs()); }

        /// <summary>Validates the page; when it passes, the session is left. Returns the failures.</summary>
        internal IList<string> Leave()
        {
            var validation = new PageValidationArgs();
            PageValidationEvent?.Invoke(this, validation);
            if (validation.Messages.Count == 0) { DeviceViewSessionLeaveEvent?.Invoke(this, new SessionEventArgs()); }
            return validation.Messages;
        }
    }

    internal class ChromatographySystem : IChromatographySystem, IInjectorSubsystem, IDataAcquisition
    {
        public IInjectorSubsystem InjectorSubsystem { get { return this; } }
        public IDataAcquisition DataAcquisition { get { return this; } }
        public IInjectorDeviceCollection InjectorDevices { get; } = new InjectorDeviceCollection();
        public IReadyForInjectDeviceCollection ReadyForInjectDevices { get; } = new InjectorDeviceCollection();
        /// <summary>Channels the method acquires besides the detectors' own.</summary>
        public IList<ISymbol> Channels { get; } = new List<ISymbol>();

        private class InjectorDevice : IInjectorDevice
        {
            public InjectorDevice(ISymbol symbol) { Symbol = symbol; }
            public ISymbol Symbol { get; }
        }

        private class InjectorDeviceCollection : IInjectorDeviceCollection, IReadyForInjectDeviceCollection
        {
            private readonly List<IInjectorDevice> _devices = new List<IInjectorDevice>();
            /// <summary>The host offers no choice: the first injector is the one used.</summary>
            public IInjectorDevice SelectedInjector { get { return _devices.FirstOrDefault(); } }
            public void Add(ISymbol symbol) { _devices.Add(new InjectorDevice(symbol)); }
            public IEnumerator<IInjectorDevice> GetEnumerator() { return _devices.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }
    }
}

namespace Dionex.DDK.V2
{
    /// <summary>A method being edited: stages of time steps of property and command steps.</summary>
    internal class EditMethod : IEditMethod
    {
        private readonly StageCollection _stages;

        public EditMethod(EditMode mode, ISymbolTable symbolTable)
        {
            Mode = mode;
            SymbolTable = symbolTable;
            _stages = new StageCollection();
            foreach (SeparationMethodStage stage in Enum.GetValues(typeof(SeparationMethodStage))) { _stages.GetStage(stage, true); }
        }

        public EditMode Mode { get; }
        public IStageCollection Stages { get { return _stages; } }
        public ISymbolTable SymbolTable { get; }
        internal bool Modified { get; private set; }
        public event EventHandler<MethodValidationArgs> MethodValidationEvent;

        public void SetModified() { Modified = true; }

        /// <summary>A new method of the given mode with a copy of each step, in the same stages and times; no editor is attached to it.</summary>
        internal EditMethod Copy(EditMode mode)
        {
            var copy = new EditMethod(mode, SymbolTable);
            foreach (SeparationMethodStage stage in Enum.GetValues(typeof(SeparationMethodStage)))
                foreach (ITimeStep time in _stages.GetStage(stage).TimeSteps)
                    foreach (SymbolStep step in time.SymbolSteps)
                        copy._stages.GetStage(stage).TimeSteps.GetOrCreateTimeStep(time.Time).SymbolSteps.Add(step.Copy());
            return copy;
        }

        public ITimeStep GetOrCreateTimeStep(MethodTime time) { return _stages.GetStage(SeparationMethodStage.Run, true).TimeSteps.GetOrCreateTimeStep(time); }

        /// <summary>A step for a property or command symbol (null for other symbols), not yet in any time step.</summary>
        public ISymbolStep CreateStep(ISymbol symbol, IEditorComponent component)
        {
            if (symbol is PropertyBase) { return new PropertyStep(symbol); }
            if (symbol is Command) { return new CommandStep(symbol); }
            return null;
        }

        /// <summary>Lets the editors check the method; returns their errors.</summary>
        internal IList<string> Validate()
        {
            var args = new MethodValidationArgs();
            MethodValidationEvent?.Invoke(this, args);
            return args.Errors;
        }

        private class StageCollection : IStageCollection
        {
            private readonly List<Stage> _stages = new List<Stage>();
            public IStage GetStage(SeparationMethodStage stage) { return GetStage(stage, false); }
            public IStage GetStage(SeparationMethodStage stage, bool create)
            {
                var found = _stages.FirstOrDefault(s => s.ID == stage);
                if (found == null && create)
                {
                    found = new Stage(this, stage);
                    _stages.Add(found);
                }
                return found;
            }
            public IEnumerator<IStage> GetEnumerator() { return _stages.OrderBy(s => s.ID).Cast<IStage>().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

            private class Stage : IStage
            {
                private readonly StageCollection _owner;
                private readonly TimeStepCollection _timeSteps = new TimeStepCollection();
                public Stage(StageCollection owner, SeparationMethodStage id) { _owner = owner; ID = id; }
                public SeparationMethodStage ID { get; }
                public ITimeStepCollection TimeSteps { get { return _timeSteps; } }

                /// <summary>Time of the last step of the stage.</summary>
                public MethodTime Duration
                {
                    get { return MethodTime.FromMinutes(_timeSteps.Where(t => !t.Time.IsInitial).Select(t => t.Time.Minutes).DefaultIfEmpty(0).Max()); }
                }

                /// <summary>Start of the stage: stages after the run start when the run ends.</summary>
                public MethodTime Time
                {
                    get
                    {
                        var run = _owner.GetStage(SeparationMethodStage.Run);
                        return ID > SeparationMethodStage.Run && run != null ? run.Duration : MethodTime.FromMinutes(0);
                    }
                }
            }
        }

        private class TimeStepCollection : ITimeStepCollection
        {
            private readonly List<TimeStep> _steps = new List<TimeStep>();
            public ITimeStep GetOrCreateTimeStep(MethodTime time)
            {
                var step = _steps.FirstOrDefault(s => s.Time == time);
                if (step == null)
                {
                    step = new TimeStep(time);
                    _steps.Add(step);
                }
                return step;
            }
            public IEnumerator<ITimeStep> GetEnumerator() { return _steps.OrderBy(s => s.Time.IsInitial ? 0 : 1).ThenBy(s => s.Time.Minutes).Cast<ITimeStep>().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        private class TimeStep : ITimeStep, ISymbolStepCollection
        {
            internal readonly List<SymbolStep> Steps = new List<SymbolStep>();
            public TimeStep(MethodTime time) { Time = time; }
            public MethodTime Time { get; }
            public ISymbolStepCollection SymbolSteps { get { return this; } }
            public void Add(ISymbolStep step)
            {
                var symbolStep = (SymbolStep)step;
                symbolStep.Remove();
                symbolStep.Owner = this;
                Steps.Add(symbolStep);
            }
            public IEnumerator<ISymbolStep> GetEnumerator() { return Steps.Cast<ISymbolStep>().ToList().GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        private abstract class SymbolStep : ISymbolStep
        {
            protected SymbolStep(ISymbol symbol) { Symbol = symbol; }
            public ISymbol Symbol { get; }
            internal TimeStep Owner { get; set; }
            public ITimeStep TimeStep { get { return Owner; } }
            /// <summary>A step of the same symbol and value, not yet in any time step.</summary>
            internal abstract SymbolStep Copy();
            public bool Removed { get; private set; }
            public void Remove()
            {
                if (Owner == null) { return; }
                Owner.Steps.Remove(this);
                Owner = null;
                Removed = true;
            }
        }

        private class PropertyStep : SymbolStep, IPropertyStep, IValueExpression
        {
            public PropertyStep(ISymbol symbol) : base(symbol)
            {
                SymbolValue = symbol is IStringProperty ? (ISymbolValue)new StringSymbolValue() : new NumericSymbolValue();
            }
            public ISymbolValue SymbolValue { get; }
            internal override SymbolStep Copy()
            {
                var copy = new PropertyStep(Symbol);
                var numeric = SymbolValue as NumericSymbolValue;
                if (numeric != null) { ((NumericSymbolValue)copy.SymbolValue).Value = numeric.Value; }
                else { ((StringSymbolValue)copy.SymbolValue).Value = ((StringSymbolValue)SymbolValue).Value; }
                return copy;
            }
            public IValueExpression ValueExpression { get { return this; } }
            public double? ValueAsConstantDouble { get { return (SymbolValue as NumericSymbolValue)?.Value; } }
            public string ValueAsConstantString
            {
                get
                {
                    var numeric = SymbolValue as NumericSymbolValue;
                    return numeric != null ? numeric.Value?.ToString(CultureInfo.InvariantCulture) : ((StringSymbolValue)SymbolValue).Value;
                }
            }
        }

        private class NumericSymbolValue : INumericSymbolValue
        {
            public double? Value { get; set; }
            /// <summary>A step always gives its property a value.</summary>
            public bool AllowNullValue { get { return false; } }
        }

        private class StringSymbolValue : IStringSymbolValue
        {
            public string Value { get; set; }
        }

        private class CommandStep : SymbolStep, ICommandStep, ICommandStepParameterListExpression
        {
            /// <summary>A new step holds one empty value per parameter of its command.</summary>
            public CommandStep(ISymbol symbol) : base(symbol)
            {
                foreach (var parameter in ((Command)symbol).Parameters) { Parameters.Add(new Parameter(string.Empty)); }
            }
            public IList<ICommandStepParameter> Parameters { get; } = new List<ICommandStepParameter>();
            public ICommandStepParameterListExpression ParameterListExpression { get { return this; } }
            internal override SymbolStep Copy()
            {
                var copy = new CommandStep(Symbol);
                copy.Parameters.Clear();
                foreach (var parameter in Parameters) { copy.Parameters.Add(new Parameter(parameter.BindingValue)); }
                return copy;
            }

            /// <summary>Takes the comma separated parameter values; strict refuses more values than the command has parameters.</summary>
            public void Parse(string text, bool strict)
            {
                var command = (Command)Symbol;
                var values = (text ?? string.Empty).Split(',').Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
                if (strict && values.Count > command.Parameters.Count) { throw new FormatException(Symbol.Name + " takes " + command.Parameters.Count + " parameters."); }
                Parameters.Clear();
                foreach (var value in values) { Parameters.Add(new Parameter(value)); }
            }

            private class Parameter : ICommandStepParameter
            {
                public Parameter(string value) { BindingValue = value; }
                public string BindingValue { get; }
            }
        }
    }
}
