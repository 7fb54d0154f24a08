/*
 * Pairs a message for the user with the reactions offered to them, exposed to COM clients as a
 * dual class interface.
 */
namespace Calvetix.UniversalControl.Types
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ErrorInteractionInformation
    {
        public string UserMessage { get; set; }
        public InteractiveErrorReaction[] UserOptions { get; set; }
    }
}
