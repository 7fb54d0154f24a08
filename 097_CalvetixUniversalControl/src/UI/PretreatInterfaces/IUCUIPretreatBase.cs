/*
 * Pretreat editing UI contract: configuration and pretreat settings arrive as XML, pretreat
 * settings are read back and validated, and help is shown.
 */
namespace Calvetix.UniversalControl.UI.PretreatInterfaces
{

    /// <summary>
    /// UIPretreat IF
    /// </summary>
    public interface IUCUIPretreatBase : IUCUIPretreatBaseEvents
    {
        void SetConfigSettings(string xmlConfigSettings);
        void SetPretreatSettings(string xmlPretreatSettings);
        void GetPretreatSettings(out string xmlPretreatSettings);
        bool ValidatePretreatSettings();
        void ShowHelp();
    }
}
