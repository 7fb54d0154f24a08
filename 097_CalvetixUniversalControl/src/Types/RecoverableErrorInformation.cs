/*
 * Ties a recoverable error's ID to the interaction offered to the user when it occurs, exposed to
 * COM.
 */
namespace Calvetix.UniversalControl.Types
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class RecoverableErrorInformation
    {
        public string ID { get; set; }
        public ErrorInteractionInformation ErrorInteractionInformation { get; set; }
    }
}
