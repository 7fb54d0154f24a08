using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Common contract for the settings UIs, which exchange settings as XML strings.
    /// </summary>
    public interface IBindingUIData
    {
        /// <summary>
        /// Set new settings
        /// </summary>
        /// <param name="settingsXml">Settings on the XML format</param>
        void Set(string settingsXml);

        /// <summary>
        /// Get current settings
        /// </summary>
        /// <param name="settingsXml">Settings on the XML format</param>
        void Get(out string settingsXml);

        /// <summary>
        /// Validate settings
        /// </summary>
        /// <returns>All parameter is valid or not</returns>
        bool Validate();

        /// <summary>
        /// Check dirty
        /// </summary>
        /// <returns>Dirty or not</returns>
        bool IsDirty();

        /// <summary>
        /// Set readonly mode
        /// </summary>
        /// <param name="isReadOnly">Readonly or not</param>
        void SetReadonlyMode(bool isReadOnly);

        /// <summary>
        /// Get helpID
        /// </summary>
        /// <remarks>
        /// フォーカスの無いタブではApplyButton等に対してF1が押せなかったので検討
        /// PBでしか使われていなかったので、PBの派生クラスへ実装
        /// </remarks>
        /// <returns>HelpID</returns>
        string GetHelpID();

        /// <summary>
        /// Method,Configクラスで利用
        /// </summary>
        /// <returns></returns>
        EnumIntegratedLCModel GetModel();
    }
}
