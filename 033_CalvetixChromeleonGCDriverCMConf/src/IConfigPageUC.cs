namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Config page with UC config device or device status monitor tab
    /// </summary>
    public interface IConfigPageUC : IConfigPage
    {
        /// <summary>
        /// Initialize all config UI controls
        /// </summary>
        void InitializeUCConfigUI();
        /// <summary>
        /// Saves the current setting into an internal representation
        /// </summary>
        void UpdateInternalValue();
    }
}
