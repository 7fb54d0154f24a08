namespace Calvetix.UniversalControl.UI.DashboardPlugInInterfaces
{
    /// <summary>
    /// EMF State Enum
    /// </summary>
    public enum EMFStateEnum
    {
        /// <summary>
        /// Unspecified is last, so a default-initialised value reads as OK.
        /// </summary>
        OK,
        Warning,
        Unspecified
    }

    /// <summary>
    /// IUCEMFInformation IF
    /// </summary>
    /// <remarks>
    /// EMF: Embedded Mode Flags
    /// </remarks>
    public interface IUCEMFInformation
    {
        /// <summary>
        /// EMF State
        /// </summary>
        EMFStateEnum EMFState { get; }
        
        /// <summary>
        /// Description
        /// </summary>
        string Description { get;}
    }
}
