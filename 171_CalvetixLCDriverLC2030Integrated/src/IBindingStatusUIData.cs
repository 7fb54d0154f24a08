using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Status UI contract; it does not extend IBindingUIData and so has no Get, Validate or dirty
    /// check.
    /// </summary>
    public interface IBindingStatusUIData
    {
        /// <summary>
        /// Set new configuration
        /// </summary>
        /// <param name="configXml">Configuration XML data</param>
        void SetConfiguration(string configXml);

        /// <summary>
        /// Set new settings
        /// </summary>
        /// <param name="settingsXml">Settings XML data</param>
        void Set(string settingsXml);

        /// <summary>
        /// Get model
        /// </summary>
        /// <returns>Model</returns>
        EnumIntegratedLCModel GetModel();

        /// <summary>
        /// Get tab label
        /// </summary>
        /// <returns>Tab label</returns>
        string GetTabLabel();

        /// <summary>
        /// Check control
        /// </summary>
        bool HasControl { get; set; }

        /// <summary>
        /// Is the power down?
        /// </summary>
        bool IsPowerDown { set; }

        /// <summary>
        /// HelpIDを取得
        /// </summary>
        /// <returns></returns>
        string GetHelpID();
    }
}
