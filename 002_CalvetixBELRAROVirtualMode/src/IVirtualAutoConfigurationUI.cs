/*
 * Defines what a startup configuration UI provides: setup from InitializeInformation, settings
 * validation, module data and two address strings as output, and help.
 */
namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// 起動時に使用するConfigUIのインターフェース
    /// </summary>
    public interface IVirtualAutoConfigurationUI
    {
        void Initialize(InitializeInformation initializedInformation);
        void GetInformation(out VirtualAutoConfigurationData virtualAutoConfigurationData);
        bool ValidateSettings();
        void GetConnectionInfo(out string ipAddress, out string ipAddressPDA);
        void ShowHelp();
    }
}
