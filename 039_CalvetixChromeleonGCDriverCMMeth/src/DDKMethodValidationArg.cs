/*
 * Connects the driver's validation output to the Chromeleon DDK's method validation arguments.
 * Each error message is added to the stored args along with the stored page and the module display
 * name from the config. Device names for messages are looked up through the same config. The
 * config, page and args are all set once in the constructor and used by every call.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

    using Calvetix.ChromeleonGCDriver.PropertyConverter;
    using Calvetix.ChromeleonGCDriver.PropertyValidator;

    public class DDKMethodValidationArg : IValidationResultDisplay
    {
        private IMethodEditorConfig _config;

        private MethodValidationArgs _args;

        private IPage _page;

        public DDKMethodValidationArg(IMethodEditorConfig config, IPage page, MethodValidationArgs args)
        {
            _config = config;
            _page = page;
            _args = args;
        }

        /// <summary>
        /// An ID that is a signal is resolved by its signal ID; any other ID is resolved by its
        /// logical device ID.
        /// </summary>
        public string GetDisplayDeviceName(PropertyValueId propertyValueID)
        {
            if (propertyValueID.IsSignal())
            {
                return _config.GetDDKSignalName(propertyValueID.GetSignalID());
            }

            return _config.GetDDKDeviceName(propertyValueID.GetLogicalDeviceID()); 
        }

        public void OutputOneError(string errorMessage)
        {
            _args.AddErrorMessage(errorMessage, _page, _config.GetModuleDisplayName());
        }

        public void SetResult(bool result)
        {
            // The result is stored directly as the flag that allows saving a method with errors.
            _args.AllowSavingMethodWithErrors = result;
        }
    }
}
