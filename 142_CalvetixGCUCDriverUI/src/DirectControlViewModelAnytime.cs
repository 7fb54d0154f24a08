/*
 * Passes a no-privileges command, cast to ICommand, and the XML sender to the base view model,
 * with its flag fixed to true.
 */
namespace Calvetix.GCUCDriverUI
{
    public class DirectControlViewModelAnytime : DirectControlViewModel, IDirectControlViewModelNoPrivileges
    {
        public DirectControlViewModelAnytime(GCUCDriverDomain.ICommandNoPrivileges command, GCUCDriverDomain.IDirectControlXMLSender sender)
            : base((GCUCDriverDomain.ICommand)command, sender, true)
        {
        }

    }
}
