using System.Linq;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// Interface for the setting the Nexera Ui.
    /// This interface is using by the auto configuration function(Configuration function)
    /// </summary>
    public interface IConfigPageAutoConfig : IConfigPage
    {
        /// <summary>
        /// Returns the auto-configuration information as XML text.
        /// </summary>
        string GetAutoConfigInfoXML();

        /// <summary>
        /// Update the general settings from each instrument.
        /// </summary>
        void UpdateGeneralSettings();
    }
}
