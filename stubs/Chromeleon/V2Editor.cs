// Stands in for the host's driver kit: the instrument method editor that hosts a driver's editor plug-in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Dionex.Chromeleon.DDK.V2.Driver
{
    /// <summary>Names the driver family an editor plug-in class belongs to.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DriverIDAttribute : Attribute
    {
        public DriverIDAttribute(string id) { ID = id; }
        public string ID { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class CustomIconAttribute : Attribute
    {
        public CustomIconAttribute(string fileName) { FileName = fileName; }
        public string FileName { get; }
    }
}

namespace Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor
{
    public enum EditMode { Wizard, Add, Edit, Full, Method, EditMethod, SystemMethod, Programming, Injection }

    /// <summary>Place of a page in the method wizard.</summary>
    public enum WizardPageOrder
    {
        LC, Sccontroller, Pump, Mixer, AutoSampler, Autosampler = AutoSampler, ColumnOrigin, ColumnOvenAssy,
        UVDetector, Wizard_UV6000Detector, MCanalog1, InstrumentSecondDevice, DeviceSpecific,
    }

    /// <summary>Place of a device view in the method editor.</summary>
    public enum EditorViewOrder
    {
        LC, Sccontroller, Pump, Mixer, AutoSampler, Autosampler = AutoSampler, Sampler, ColumnCompartment, ColumnOvenAssy,
        UVDetector, UvDetector = UVDetector, Wizard_UV6000Detector, MCanalog1, InstrumentSecondDevice, DeviceSpecific,
    }

    /// <summary>Stages of a separation method; the value is the stage's place in the method.</summary>
    public enum SeparationMethodStage
    {
        InjectPreparation = -10000, Inject = 0, StartRun = 10000, Run = 20000, ACQEND = 30000, PostRun = 40000,
    }

    /// <summary>Icons the host offers for device models.</summary>
    public static class DeviceIcon
    {
        /// <summary>
        /// In this stub every icon is a blank 16 by 16 bitmap, made on first use and then cached in
        /// its field; the host shows drawn device pictures for these models instead.
        /// </summary>
        private static Icon Blank() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
        private static Icon _pump, _sampler, _column, _uv, _fluorescence, _generic, _lc;
        public static Icon Pump { get { return _pump ?? (_pump = Blank()); } }
        public static Icon Sampler { get { return _sampler ?? (_sampler = Blank()); } }
        public static Icon ColumnCompartment { get { return _column ?? (_column = Blank()); } }
        public static Icon UvDetector { get { return _uv ?? (_uv = Blank()); } }
        public static Icon FluorescenceDetector { get { return _fluorescence ?? (_fluorescence = Blank()); } }
        public static Icon GenericDetector { get { return _generic ?? (_generic = Blank()); } }
        public static Icon LcSystem { get { return _lc ?? (_lc = Blank()); } }
    }

    public class SessionEventArgs : EventArgs { }
    public class EnabledChangedEventArgs : EventArgs { }

    /// <summary>Raised before the host leaves a page; Fail keeps the page open with a message.</summary>
    public class PageValidationArgs : EventArgs
    {
        internal List<string> Messages { get; } = new List<string>();
        public void Fail(string message) { Messages.Add(message); }
    }

    /// <summary>Raised when the method is validated; collects the errors per page.</summary>
    public class MethodValidationArgs : EventArgs
    {
        internal List<string> Errors { get; } = new List<string>();
        public bool AllowSavingMethodWithErrors { get; set; }
        /// <summary>
        /// This stub keeps only the message text and ignores page and help, so errors are not
        /// grouped per page as the host's validation does.
        /// </summary>
        public void AddErrorMessage(string message, IPage page, string help)
        {
            Errors.Add(message);
        }
    }

    /// <summary>An editor plug-in class: the host calls Initialize once with the plug-in's device.</summary>
    public interface IInitEditorPlugIn
    {
        void Initialize(IEditorPlugIn plugIn);
    }

    /// <summary>A page control: the host calls Initialize when the page is created for a method.</summary>
    public interface IInitPage
    {
        void Initialize(IPage page, IEditMethod editMethod);
    }

    public interface IPlugInBase
    {
        ISymbol Symbol { get; }
        string DriverID { get; }
    }

    public interface IEditorPlugIn : IPlugInBase
    {
        IDeviceModelCollection DeviceModels { get; }
        IChromatographySystem System { get; }
    }

    public interface IDeviceModelCollection : IEnumerable<IDeviceModel>
    {
        IDeviceModel Add(ISymbol symbol, Icon icon);
    }
    public interface IDeviceModel
    {
        IPage CreatePage(Control control, string caption, ISymbol symbol);
        IWizardPageCollection WizardPages { get; }
        IEditorDeviceViewCollection EditorDeviceViews { get; }
    }
    public interface IWizardPageCollection : IEnumerable<IPage>
    {
        void Add(IPage page, WizardPageOrder order);
    }
    public interface IEditorDeviceViewCollection : IEnumerable<IEditorDeviceView>
    {
        IEditorDeviceView Add(EditorViewOrder order);
    }
    public interface IEditorDeviceView
    {
        IList<IPage> Pages { get; }
    }

    public interface IPage
    {
        string Caption { get; }
        Control Control { get; }
        IEditorComponent Component { get; }
        event EventHandler<HandledEventArgs> ShowHelp;
    }

    public interface IEditorComponent
    {
        IEditMethod EditMethod { get; }
        IChromatographySystem SystemComponent { get; }
        bool? Enabled { get; }
        event EventHandler<SessionEventArgs> DeviceViewSessionEnterEvent;
        event EventHandler<SessionEventArgs> DeviceViewSessionLeaveEvent;
        event EventHandler<PageValidationArgs> PageValidationEvent;
        event EventHandler<EnabledChangedEventArgs> EnabledChanged;
    }

    public interface IChromatographySystem
    {
        IInjectorSubsystem InjectorSubsystem { get; }
        IDataAcquisition DataAcquisition { get; }
    }
    public interface IInjectorDevice { ISymbol Symbol { get; } }
    public interface IInjectorDeviceCollection : IEnumerable<IInjectorDevice>
    {
        IInjectorDevice SelectedInjector { get; }
        void Add(ISymbol symbol);
    }
    /// <summary>Devices the injector waits for before it injects.</summary>
    public interface IReadyForInjectDeviceCollection : IEnumerable<IInjectorDevice>
    {
        void Add(ISymbol symbol);
    }
    public interface IInjectorSubsystem
    {
        IInjectorDeviceCollection InjectorDevices { get; }
        IReadyForInjectDeviceCollection ReadyForInjectDevices { get; }
    }
    public interface IDataAcquisition
    {
        IList<ISymbol> Channels { get; }
    }

    // ---- the method being edited ----
    public interface IEditMethod
    {
        EditMode Mode { get; }
        IStageCollection Stages { get; }
        ISymbolTable SymbolTable { get; }
        ISymbolStep CreateStep(ISymbol symbol, IEditorComponent component);
        /// <summary>Time step in the main (Run) stage.</summary>
        ITimeStep GetOrCreateTimeStep(MethodTime time);
        void SetModified();
        event EventHandler<MethodValidationArgs> MethodValidationEvent;
    }
    public interface IStageCollection : IEnumerable<IStage>
    {
        IStage GetStage(SeparationMethodStage stage);
        IStage GetStage(SeparationMethodStage stage, bool create);
    }
    public interface IStage
    {
        MethodTime Time { get; }
        MethodTime Duration { get; }
        ITimeStepCollection TimeSteps { get; }
    }
    public interface ITimeStepCollection : IEnumerable<ITimeStep>
    {
        ITimeStep GetOrCreateTimeStep(MethodTime time);
    }
    public interface ITimeStep
    {
        MethodTime Time { get; }
        ISymbolStepCollection SymbolSteps { get; }
    }
    public interface ISymbolStepCollection : IEnumerable<ISymbolStep>
    {
        void Add(ISymbolStep step);
    }
    public interface ISymbolStep
    {
        ISymbol Symbol { get; }
        ITimeStep TimeStep { get; }
        bool Removed { get; }
        void Remove();
    }
    /// <summary>The value of a property step as written in the method.</summary>
    public interface IValueExpression
    {
        double? ValueAsConstantDouble { get; }
        string ValueAsConstantString { get; }
    }
    public interface IPropertyStep : ISymbolStep
    {
        ISymbolValue SymbolValue { get; }
        IValueExpression ValueExpression { get; }
    }
    public interface ICommandStepParameter
    {
        string BindingValue { get; }
    }
    public interface ICommandStepParameterListExpression
    {
        void Parse(string text, bool strict);
    }
    public interface ICommandStep : ISymbolStep
    {
        IList<ICommandStepParameter> Parameters { get; }
        ICommandStepParameterListExpression ParameterListExpression { get; }
    }
}

namespace Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.DataBlocks
{
    /// <summary>Identifies a data block a plug-in keeps with the method.</summary>
    public class PlugInDataBlockId
    {
        public PlugInDataBlockId(string driverID, string deviceName, string name) { DriverID = driverID; DeviceName = deviceName; Name = name; }
        public string DriverID { get; }
        public string DeviceName { get; }
        public string Name { get; }
    }

    public interface IPlugInDataBlock
    {
        byte[] BinaryData { get; }
    }

    public interface IPlugInDataBlocks
    {
        IPlugInDataBlock FindData(PlugInDataBlockId id);
        void SetData(PlugInDataBlockId id, byte[] binaryData, string formattedXml, string title, string description);
    }
}
