/*
 * An extension method gives each StatusDescriptions value a readable display text;
 * FlowCellIsNotConnected, for example, becomes "Flow Cell is not Connected".
 */
namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal static class StatusDescriptionsExt
    {
        /// <summary>
        /// Each of the sixteen listed values maps to fixed text. Any other value, such as an
        /// integer cast to the enum that matches no case, falls to the default branch.
        /// </summary>
        public static string ToStringExt(this StatusDescriptions e)
        {
            var status = e;
            switch (status)
            {
                case StatusDescriptions.NotInitialized:
                    return "Not initialized";
                case StatusDescriptions.Offline:
                    return "Offline";
                case StatusDescriptions.NotConnected:
                    return "Not Connected";
                case StatusDescriptions.FatalError:
                    return "Fatal Error";
                case StatusDescriptions.FlowCellIsNotConnected:
                    return "Flow Cell is not Connected";
                case StatusDescriptions.FlowCellIDIsNotRegistered:
                    return "Flow Cell ID is not Registered";
                case StatusDescriptions.ExposureTimeIsNotAdjusted:
                    return "Exposure Time is not Adjusted";
                case StatusDescriptions.WavelengthIsNotCalibrated:
                    return "Wavelength is not Calibrated";
                case StatusDescriptions.Error:
                    return "Error";
                case StatusDescriptions.PerformingSystemCheck:
                    return "Performing System Check";
                case StatusDescriptions.Standby:
                    return "Standby";
                case StatusDescriptions.Measuring:
                    return "Measuring";
                case StatusDescriptions.Running:
                    return "Running";
                case StatusDescriptions.TurningOnOffLamp:
                    return "Turning On/Off Lamp";
                case StatusDescriptions.WaitFlowCellThermostat:
                    return "Wait flow cell thermostat";
                case StatusDescriptions.Ready:
                    return "Ready";
                default:
                    // Unmapped values throw rather than return a placeholder, so a new enum member
                    // needs a case here before it can be displayed.
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }
    }
}
