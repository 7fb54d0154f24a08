/*
 * Exposes a configuration view's result as a read-only string.
 */
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigView
    {
        string Configuration { get; }
    }
}
