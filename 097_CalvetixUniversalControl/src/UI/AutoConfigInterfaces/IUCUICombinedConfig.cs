namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.UI.ConfigInterfaces;

    /// <summary>
    /// The configuration user interface of a combined configuration (several modules in one panel);
    /// the same calls as IUCUIConfigBase.
    /// </summary>
    public interface IUCUICombinedConfigBase : IUCUIConfigBaseEvents
    {
        void SetConfigSettings(string xmlConfigSettings);
        void GetConfigSettings(out string xmlConfigSettings);
        bool ValidateConfigSettings();
        void ShowHelp();
        void SetConnectionInfo(IUCConnectionInfo connectionInfo);
        void GetConnectionInfo(out IUCConnectionInfo connectionInfo);
    }

    /// <summary>Modify state of the combined configuration user interface (see IUCUIConfigModifyState).</summary>
    public interface IUCUICombinedConfigModifyState : IUCUICombinedConfigBase, IUCUIConfigModifyStateEvents
    {
        bool IsDirty();
        void SetReadOnlyMode(bool readOnly);
    }
}
