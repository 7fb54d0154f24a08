// Stands in for the host's driver kit: the data system's entry for an example host (the kit object and its symbol tree).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.Command;
using Dionex.Chromeleon.DDK.ConfigParser;
using Dionex.Chromeleon.DDK.Property;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.Extensibility.HostedEditors;
using Dionex.Chromeleon.Remoting;
using Dionex.Chromeleon.Symbols;
using Dionex.DDK.V2;
using Dionex.DDKProperties.SymbolLibrary;
using Dionex.DiOS.Interop.CmSymbols;

namespace Dionex.Chromeleon.Hosting
{
    /// <summary>
    /// The data system's side of the driver kit for one instrument (instrument 1). A host hands it
    /// to the driver as its IDDK (IPortProvidingDriver.InitPorts, then IDriver.Init, then
    /// IDriver.Connect), lists what the driver created (Devices, Children, ValueOf), sets
    /// properties and runs commands by path ("Device.Struct.Name"), reads the audit trail and the
    /// channels' data, and hosts the configuration and method editor plug-ins.
    /// </summary>
    public sealed partial class DDKHost : IDDK, IInstrumentInfo
    {
        private readonly List<string> _auditTrail = new List<string>();
        private readonly List<InputPort> _ports = new List<InputPort>();

        /// <summary>A data system with one instrument of the given name.</summary>
        public DDKHost(string instrumentName)
        {
            InstrumentName = instrumentName;
            Root = new InstrumentSymbol(this, instrumentName);
            Method = new MethodSymbol(this);
        }

        public string InstrumentName { get; }
        internal InstrumentSymbol Root { get; }
        /// <summary>The instrument method the editors' symbol table holds above the instrument.</summary>
        internal MethodSymbol Method { get; }
        internal long InstrumentMapValue { get { return (long)InstrumentID.INSTRUMENT_1; } }

        /// <summary>Top-level devices and channels the driver created, in the order it created them.</summary>
        public IList<IDevice> Devices { get { return Root.ChildList.OfType<IDevice>().ToList(); } }

        /// <summary>The symbols a symbol holds: structs, properties, commands, sub-devices, channels.</summary>
        public static IList<Symbols.ISymbol> Children(Symbols.ISymbol symbol)
        {
            return ((Symbol)symbol).ChildList.Cast<Symbols.ISymbol>().ToList();
        }

        /// <summary>The symbol at a path such as "Pump.Flow.Nominal", or null.</summary>
        public Symbols.ISymbol Find(string path)
        {
            return Find(Root, path);
        }

        private static Symbol Find(Symbol parent, string path)
        {
            foreach (var child in parent.ChildList)
            {
                if (child.Name == path) { return child; }
                if (path.StartsWith(child.Name + ".", StringComparison.Ordinal))
                {
                    var found = Find(child, path.Substring(child.Name.Length + 1));
                    if (found != null) { return found; }
                }
            }
            return null;
        }

        /// <summary>Current value of a property as text (its name when the value is a named one); null for other symbols.</summary>
        public static string ValueOf(Symbols.ISymbol property)
        {
            var p = property as PropertyBase;
            return p == null ? null : p.ValueText;
        }

        /// <summary>
        /// Sets a property as a user does: the driver's preflight and set handlers run (without
        /// handlers the value is just stored). Throws when the property is read-only, the value is
        /// out of range, or the driver's preflight audits an error.
        /// </summary>
        public void SetProperty(string path, string value)
        {
            var property = Find(path) as PropertyBase;
            if (property == null) { throw new ArgumentException("No property " + path); }
            property.Set(value);
        }

        /// <summary>Runs a command as a user does; arguments are "Name=Value" or values in parameter order.</summary>
        public void RunCommand(string path, params string[] arguments)
        {
            var command = Find(path) as Command;
            if (command == null) { throw new ArgumentException("No command " + path); }
            command.Run(arguments);
        }

        /// <summary>The data points a channel's driver sent (for a spectrum channel, each spectrum's maximum).</summary>
        public static IList<DataPointEx> Data(IChannel channel)
        {
            var data = ((Channel)channel).Data;
            lock (data) { return data.ToList(); }
        }

        /// <summary>The spectra a spectrum channel's driver sent.</summary>
        public static IList<int[]> Spectra(IPDAChannel channel)
        {
            var spectra = ((PDAChannel)channel).Spectra;
            lock (spectra) { return spectra.ToList(); }
        }

        /// <summary>Every audit message so far ("[Level] text"), oldest first.</summary>
        public IList<string> AuditTrail
        {
            get { lock (_auditTrail) { return _auditTrail.ToList(); } }
        }

        /// <summary>
        /// A new instrument's configuration as the data system hands it to the configuration plug-in: the plug-in's own
        /// (new) one with the data system's attributes on its driver element, the instrument mask (timebase) and the
        /// instrument names by bit (timebaseName0 ... 15); the data system adds nothing of the family's own.
        /// </summary>
        public string NewConfiguration(string configuration)
        {
            XElement root = XElement.Parse(configuration);
            XElement driver = root.Element("Driver");
            driver.SetAttributeValue("timebase", InstrumentMapValue);
            for (int i = 0; i < 16; i++) { driver.SetAttributeValue("timebaseName" + i, NameOf((InstrumentID)(1 << i))); }
            return root.ToString();
        }

        /// <summary>What a configuration plug-in's ShowConfigurationDialog gets; its requests go to the driver's OnSendReceive.</summary>
        public IConfigDriverExchange CreateConfigDriverExchange(IDriverSendReceive driver, IWin32Window parentWindow)
        {
            return new ConfigDriverExchange(this, () => driver, parentWindow);
        }

        /// <summary>
        /// The same as the data system hands it: the requests go to a driver of the type given, one of the data system's own that
        /// answers the dialog alone; disposing the exchange (IDisposable) ends that driver with what it holds, before the
        /// instrument's own driver starts.
        /// </summary>
        public IConfigDriverExchange CreateConfigDriverExchange(Type driverType, IWin32Window parentWindow)
        {
            return new ConfigDriverExchange(this, () => Activator.CreateInstance(driverType) as IDriverSendReceive, parentWindow);
        }

        /// <summary>What an editor plug-in's Initialize gets for one of the driver's devices.</summary>
        public IEditorPlugIn CreateEditorPlugIn(string driverID, IDevice device)
        {
            return new EditorPlugIn(driverID, (Symbol)device);
        }

        /// <summary>An empty method (all separation stages, no steps) to edit with the editor plug-in's pages.</summary>
        public IEditMethod CreateMethod(EditMode mode)
        {
            return new EditMethod(mode, Root);
        }

        /// <summary>A method opened again in another mode, as the method editor opens the method the wizard made: a new method holding its steps.</summary>
        public IEditMethod OpenMethod(IEditMethod method, EditMode mode)
        {
            return ((EditMethod)method).Copy(mode);
        }

        /// <summary>Shows a page: the first time its control (IInitPage) is initialized with the method, then the page's session starts.</summary>
        public void EnterPage(IPage page, IEditMethod method)
        {
            ((Page)page).Enter(method);
        }

        /// <summary>Leaves a page: the page validates itself, its session ends, and the editors validate the method. Returns the failures.</summary>
        public IList<string> LeavePage(IPage page)
        {
            var component = ((Page)page).EditorComponent;
            if (component == null) { return new List<string>(); }
            var failures = component.Leave().ToList();
            failures.AddRange(((EditMethod)component.EditMethod).Validate());
            return failures;
        }

        // ---- kept for the symbols ----
        internal void Audit(AuditLevel level, string text)
        {
            lock (_auditTrail) { _auditTrail.Add("[" + level + "] " + text); }
        }

        /// <summary>
        /// Runs preflight handlers between every device's preflight begin and end, all with the one
        /// context the request then runs with; an error audited meanwhile refuses the request.
        /// </summary>
        internal void Preflight(string what, IRunContext context, Action preflight)
        {
            int before = AuditTrail.Count;
            var devices = AllDevices(Root).ToList();
            foreach (var device in devices) { device.RaisePreflightBegin(context); }
            preflight();
            foreach (var device in devices) { device.RaisePreflightEnd(context); }
            Refuse(what, before);
        }

        /// <summary>Refuses a request when an error was audited since the trail had <paramref name="before"/> messages.</summary>
        private void Refuse(string what, int before)
        {
            var errors = AuditTrail.Skip(before).Where(m => m.StartsWith("[" + AuditLevel.Error, StringComparison.Ordinal)
                || m.StartsWith("[" + AuditLevel.Critical, StringComparison.Ordinal)).ToList();
            if (errors.Count > 0) { throw new InvalidOperationException(what + " refused: " + string.Join(" ", errors)); }
        }

        private static IEnumerable<Device> AllDevices(Symbol parent)
        {
            foreach (var child in parent.ChildList)
            {
                if (child is Device) { yield return (Device)child; }
                foreach (var device in AllDevices(child)) { yield return device; }
            }
        }

        private T AddTop<T>(T symbol) where T : Symbol
        {
            symbol.Attach(null);
            return symbol;
        }

        // ---- IDDK ----
        ITypeInt IDDK.CreateInt(int minimum, int maximum) { return new TypeInt(minimum, maximum); }
        ITypeDouble IDDK.CreateDouble(double minimum, double maximum, int digits) { return new TypeDouble(minimum, maximum, digits); }
        ITypeString IDDK.CreateString(int maxLength) { return new TypeString(maxLength); }
        IDevice IDDK.CreateDevice(string name, string helpText) { return AddTop(new Device(this, name, helpText, InstrumentMapValue)); }
        IDevice IDDK.CreateDeviceOnInstrument(string name, string helpText, long instrumentMap) { return AddTop(new Device(this, name, helpText, instrumentMap)); }

        IGCDualDevice IDDK.CreateGCDualDevice(string name, string helpText, long[] instrumentMaps, string[] instrumentNames, CompareProgramsEventHandler comparePrograms)
        {
            return AddTop(new GCDualDevice(this, name, helpText, instrumentMaps, instrumentNames, comparePrograms));
        }

        IChannel IDDK.CreateChannel(string name, string helpText, ITypeDouble dataType) { return AddTop(new Channel(this, name, helpText, (TypeDouble)dataType, InstrumentMapValue)); }
        IChannel IDDK.CreateChannelOnInstrument(string name, string helpText, ITypeDouble dataType, long instrumentMap) { return AddTop(new Channel(this, name, helpText, (TypeDouble)dataType, instrumentMap)); }

        IPDAChannel IDDK.CreatePDAChannel(string name, string helpText, ITypeDouble minimumWavelength, ITypeDouble maximumWavelength,
            ITypeDouble referenceWavelength, ITypeDouble bunchWidth, int maxDataPoints, PDAWriteMode mode)
        {
            return AddTop(new PDAChannel(this, name, helpText, (TypeDouble)minimumWavelength, (TypeDouble)maximumWavelength,
                (TypeDouble)referenceWavelength, (TypeDouble)bunchWidth, maxDataPoints, mode));
        }

        IInputPort_Provider IDDK.CreateInputPort(IPortProvidingDriver driver, string name)
        {
            var port = new InputPort(this, name);
            _ports.Add(port);
            return port;
        }

        void IDDK.AuditMessage(AuditLevel level, string text) { Audit(level, text); }
        long? IDDK.InstrumentMap { get { return InstrumentMapValue; } }
        long IInstrumentInfo.InstrumentMap { get { return InstrumentMapValue; } }
        string IDDK.GetInstrumentName(InstrumentID instrument) { return NameOf(instrument); }
        string IInstrumentInfo.GetInstrumentName(InstrumentID instrument) { return NameOf(instrument); }
        private string NameOf(InstrumentID instrument) { return instrument == InstrumentID.INSTRUMENT_1 ? InstrumentName : string.Empty; }
        void IDDK.Disconnect() { Audit(AuditLevel.Information, "The driver has disconnected."); }
        /// <summary>Raised when the instrument is renamed; the host here never renames it, so handlers are only kept.</summary>
        public event InstrumentNameChangedHandler OnInstrumentNameChanged;
    }
}
