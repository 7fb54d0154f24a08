/*
 * Method-settings control that forwards its initial method data, view-model factory and logger to
 * the MethodUI base. It keeps its own typed reference to the factory so that display-name settings
 * can be pushed into it later.
 */
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.GC2030UI.Method;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCUCDriver;

namespace Calvetix.GCDriver.GC2030
{
    /// <summary>
    /// GUI for method settings.
    /// </summary>
    public class GCZMethodDataUI : MethodUI<GCZMethodData>, IGCMethodUIDisplayName
    {
        readonly GC2030MethodViewModelFactory _viewModelFactory;
        public GCZMethodDataUI(GCZMethodData initialMethod, GC2030MethodViewModelFactory viewModelFactory, GCInfrastructureServices.ILogger logger)
            : base(initialMethod, viewModelFactory, logger)
        {
            this._viewModelFactory = viewModelFactory;
        }

        public void SetNameSettings(GCModuleDisplayNameSettings settings)
        {
            var nameTableValue = new LogicalDeviceIDNameTable();
            // Copies every logical device ID with its display name into a new table, then hands
            // the complete table to the factory in one call.
            foreach (var k in settings.GetLogicalDeviceIDs())
            {
                var v = settings.GetDisplayName(k);
                nameTableValue.Add(k, v);
            }
            _viewModelFactory.SetNameSettings(nameTableValue);
        }
    }
}
