/*
 * Rotates the device's vial tray for a command and reports the outcome. It returns not configured
 * when no controller was given, an error result when the call throws, and success otherwise.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS10CtrlNET;


namespace Calvetix.GCDriver.HS10DirectControl
{
    public class TurnVialPerformer : INoArgCommandPerformer
    {
        private IHS10Ctrl _hsControl;

        private string _id = string.Empty;
        public TurnVialPerformer(string id, IHS10Ctrl hsControl)
        {
            _id = id;
            _hsControl = hsControl;
        }

        public ICommandResult Perform(CommandInfo commandInfo)
        {

            var errorResultCreator = new ErrorResultFactory();

            // Checked first, so a missing controller is not reported as a device error.
            if (_hsControl == null)
            {
                return errorResultCreator.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                _hsControl.RotateVialTray();
            }
            catch
            {
                return errorResultCreator.CreateErrorOccured(_id, commandInfo);
            }

            return new DefaultCommandResult(_id, commandInfo, true);

        }
    }
}
