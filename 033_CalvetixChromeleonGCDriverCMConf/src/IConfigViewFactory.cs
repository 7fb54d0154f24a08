using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Describes the mechanism for creating the views to modify the configuration for particular environment.
    /// </summary>
    public interface IConfigViewFactory
    {
        /// <summary>
        /// Creates a new view.
        /// </summary>
        /// <param name="configurationXML">configuration xml</param>
        /// <param name="sendReceiveService">send receive service object</param>
        /// <param name="isWizard">Indicates setup environment object will be displayed wizard style.</param>
        /// <returns>new config view</returns>
        IConfigView Create(string configurationXML, ISendReceiveService sendReceiveService, bool isWizard);
    }
}
