/*
 * Contract for setting and getting configuration text, building its report, showing a dialog, and
 * reading connection info.
 */
namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
  public interface IHS20ConfigurationService
  {
    void SetConfiguration(string configuration);

    string GetConfiguration();

    string GetConfigurationReport();

    bool ShowConfigurationDialog(int parentWindowHandle, IHS20SendReceiveService sendReceiveService);

    string GetConnectInfo();
  }
}
