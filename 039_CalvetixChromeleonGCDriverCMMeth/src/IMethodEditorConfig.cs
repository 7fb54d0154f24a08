/*
 * Declares the per-driver services that the method editor depends on. It includes factories for
 * the configured method UI, the logger, the method converter and validator, the editor, and the
 * inject command ID. It also has lookups that turn logical device and signal IDs into DDK names,
 * report the module display name used in error reports, and tell whether a DDK signal name is an
 * AUX or monitor signal.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMMethodEditor;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.UniversalControl.UI.MethodInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    public interface IMethodEditorConfig
    {
        IUCUIMethodBase CreateConfiguredMethodUI();
        DriverLogger CreateLogger(string instrumentName);
        IMethodConverter CreateMethodConverter();
        IMethodValidator CreateMethodValidator();
        PropertyValueId CreateInjectCommandID(ISymbol selectedInjector);

        string GetModuleDisplayName();
        bool IsAUXorMonitor(string ddkSignalName);

        DDKPGMEditor CreateEditor(IEditMethod edit, IEditorComponent editorComponent);

        void NotifyInjectReadyDevice(IEditorComponent component);

        string GetDDKDeviceName(string logicalDeviceID);
        string GetDDKSignalName(string signalID);
    }
}
