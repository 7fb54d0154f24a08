/*
 * Creates an IConfigView from a configuration XML string, an ISendReceiveService and an isWizard
 * flag.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigViewFactory
    {
        IConfigView Create(string configurationXML,
                           ISendReceiveService sendReceiveService,
                           bool isWizard);
    }
}
