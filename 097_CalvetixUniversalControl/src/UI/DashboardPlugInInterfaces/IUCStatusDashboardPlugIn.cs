namespace Calvetix.UniversalControl.UI.DashboardPlugInInterfaces
{
    using System;

    /// <summary>
    /// IUCStatusDashboardPlugIn IF
    /// </summary>
    /// <remarks>
    /// no plugin implements this interface directly.
    /// </remarks>
    public interface IUCStatusDashboardPlugIn
    {
        /// <summary>
        /// PluginResourceDictionary
        /// </summary>
        object PluginResourceDictionary { get; }
        
        /// <summary>
        /// DeviceHeaderInformation
        /// </summary>
        IUCDeviceHeaderInformation DeviceHeaderInformation { get; }
        
        /// <summary>
        /// StatusBarInformation
        /// </summary>
        IUCDeviceStatusBarInformation StatusBarInformation { get;}
        
        /// <summary>
        /// Device Number
        /// </summary>
        /// <remarks>
        /// The driver host fills the device number.
        /// </remarks>
        int DeviceNumber { get; set;}

        /// <summary>
        /// HeaderInformationChanged Event
        /// </summary>
        event EventHandler<System.EventArgs> HeaderInformationChangedEvent;

        /// <summary>
        /// StatusBarInformationChanged Event
        /// </summary>
        event EventHandler<System.EventArgs> StatusBarInformationChangedEvent;
    }

    /// <summary>
    /// IUCStatusDashboardPlugInPowerControl IF
    /// </summary>
    public interface IUCStatusDashboardPlugInPowerControl : IUCStatusDashboardPlugIn
    {
        /// <summary>
        /// IsControlAllowed
        /// </summary>
        bool IsControlAllowed { get;}

        /// <summary>
        /// TurnOn
        /// </summary>
        void TurnOn();
        
        /// <summary>
        /// StandBy
        /// </summary>
        void StandBy();

        /// <summary>
        /// IsControlAllowedChanged Event
        /// </summary>
        event EventHandler<System.EventArgs> IsControlAllowedChangedEvent;
    }

    /// <summary>
    /// IUCStatusDashboardPlugInPreferredPosition IF
    /// </summary>
    public interface IUCStatusDashboardPlugInPreferredPosition : IUCStatusDashboardPlugIn
    {
        /// <summary>
        /// Preferred Row
        /// </summary>
        int Row { get; }

        /// <summary>
        /// Preferred Column
        /// </summary>
        int Column { get; }
    }

    /// <summary>
    /// IUCStatusDashboardPlugInHelp IF
    /// </summary>
    public interface IUCStatusDashboardPlugInHelp : IUCStatusDashboardPlugIn
    {
        /// <summary>
        /// Show Help Window
        /// </summary>
        void ShowHelp();
    }

    /// <summary>
    /// IUCStatusDashboardPlugInShowStatus IF
    /// </summary>
    public interface IUCStatusDashboardPlugInShowStatus : IUCStatusDashboardPlugIn
    {
        /// <summary>
        /// Status Xml
        /// </summary>
        string StatusXml { get;}
    }
}
