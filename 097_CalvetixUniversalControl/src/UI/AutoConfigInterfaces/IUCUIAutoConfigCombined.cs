namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    /// <summary>
    /// IUCUIAutoConfigCombined IF
    /// </summary>
    public interface IUCUIAutoConfigCombined : IUCUIAutoConfig
    {
        /// <summary>
        /// Using Combined Config UI
        /// </summary>
        void UsingCombinedConfigUI();
    }
}
