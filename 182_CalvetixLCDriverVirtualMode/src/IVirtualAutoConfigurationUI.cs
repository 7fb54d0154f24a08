/*
 * Contract for a startup configuration screen: it is initialized, validated and shown help, then
 * read back for module data and two address strings through out parameters.
 */
namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 起動時に使用するConfigUIのインターフェース
    /// </summary>
    public interface IVirtualAutoConfigurationUI
    {
        void Initialize(InitializeInformation initializedInformation);
        void GetInformation(out VirtualAutoConfigurationData virtualAutoConfigurationData);
        bool ValidateSettings();
        void GetConnectionInfo(out string ipAddressSyscon, out string ipAddressPDA);
        void ShowHelp();
    }
}
