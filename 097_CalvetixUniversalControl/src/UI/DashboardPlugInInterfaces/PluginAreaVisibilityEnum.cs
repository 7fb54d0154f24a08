namespace Calvetix.UniversalControl.UI.DashboardPlugInInterfaces
{
    /// <summary>
    /// Plugin Area Visibility
    /// </summary>
    public enum PluginAreaVisibilityEnum
    {
        /// <summary>
        /// Upper pane visible only
        /// </summary>
        UpperPaneVisibleOnly,

        /// <summary>
        /// Lower pane visible only
        /// </summary>
        LowerPaneVisibleOnly,
        
        /// <summary>
        /// Upper and lower pane visible
        /// </summary>
        UpperAndLowerPaneVisible
    }
}
