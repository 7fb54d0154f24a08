namespace Calvetix.UniversalControl.UI.DashboardPlugInInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// Device StatusBar Information
    /// </summary>
    public interface IUCDeviceStatusBarInformation
    {
        /// <summary>
        /// EMF Information
        /// </summary>
        /// <remarks>
        /// EMF: Embedded Mode Flags
        /// </remarks>
        IUCEMFInformation EMFInformation { get;}

        /// <summary>
        /// Additional Text (Δτ[min])
        /// </summary>
        string AdditionalText { get;}
        
        /// <summary>
        /// Additional Text ToolTip
        /// </summary>
        string AdditionalTextToolTip { get;}

        /// <summary>
        /// Device States
        /// </summary>
        IUCBasicStates DeviceStates { get;}

        /// <summary>
        /// Device State Infos
        /// </summary>
        IUCBasicStateInfos DeviceStateInfos { get;}

    }
}
