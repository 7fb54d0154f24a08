namespace Calvetix.UniversalControl.UI.PlugInProviderInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// IUCStatusDashboardPlugInProviderBasicStates IF
    /// </summary>
    public interface IUCStatusDashboardPlugInProviderBasicStates
    {
        /// <summary>
        /// IUCBasicStates
        /// </summary>
        IUCBasicStates BasicStates { get; }

        /// <summary>
        /// IUCBasicStateInfos
        /// </summary>
        IUCBasicStateInfos BasicStateInfos { get; }

    }
}
