namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// View model for a command that may be run without control privileges.
    /// </summary>
    public interface IDirectControlViewModelNoPrivileges : IDirectControlViewModel
    {
    }
}
