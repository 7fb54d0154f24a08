using System.Linq;
using System.Windows.Forms;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCGenericUI;


namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// unified configuration panel's interface
    /// </summary>
    public interface ICombinedConfigUIControl
    {
        /// <summary>
        /// configuration from ui panel is got if ui panel returns valid value
        /// if invalid value, validation panel appears.
        /// </summary>
        /// <returns>the configuration is validated. if configuration is invalid, user has to correct the value.</returns>
        ICombinedConfigData Create();
        /// <summary>
        /// configuration is passed to ui panel
        /// </summary>
        /// <param name="combinedConfigXML">combined configuration XML string</param>
        void UpdateUI(string combinedConfigXML);
        /// <summary>
        /// unavailable to update UI 
        /// </summary>
        /// <param name="isReadonly">if true, ui panel is denied to update</param>
        void SetReadOnly(bool isReadonly);
        /// <summary>
        /// validation is active from method "Create()"
        /// </summary>
        /// <returns>result of configuration validation</returns>
        bool ValidateConfigSettings();
        /// <summary>
        /// notify the parent window or panel to inform that contents are changed
        /// </summary>
        void SetParent(IUIDirtyFlagReceiver parentUI);
    }

    /// <summary>
    /// this class is the unified configuration panel interface's extention
    /// ui enables to show main module's UI and it's submodule's UI 
    /// name of these submodules can be displayed under this unified driver's name with the tree view class.
    /// </summary>
    public interface ICombinedConfigUIControlResources:ICombinedConfigUIControl
    {
        /// <summary>
        /// get
        /// </summary>
        UniversalControl.ResourceInterfaces.IUCResources GetResourceInterface(string identifier);
    }
}
