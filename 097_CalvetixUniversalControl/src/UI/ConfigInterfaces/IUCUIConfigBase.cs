/*
 * Configuration UI contract: settings go in and out as XML and are validated, connection info is
 * set and read, and events are inherited.
 */
namespace Calvetix.UniversalControl.UI.ConfigInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;

    /// <summary>
    /// UIConfig IF
    /// </summary>
    public interface IUCUIConfigBase : IUCUIConfigBaseEvents
    {
        void SetConfigSettings(string xmlConfigSettings);
        void GetConfigSettings(out string xmlConfigSettings);
        bool ValidateConfigSettings();
        void ShowHelp();
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);
        void GetConnectionInfo(out IUCConnectionInfo connectionInfo);
    }
}
