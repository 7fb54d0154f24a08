/*
 * Method editing UI contract: configuration and method settings arrive as XML, method settings are
 * read back and validated, and ActivateTab takes a device type and data.
 */
namespace Calvetix.UniversalControl.UI.MethodInterfaces
{
    using Calvetix.UniversalControl.Types;

    /// <summary>
    /// UIMethod IF
    /// </summary>
    public interface IUCUIMethodBase : IUCUIMethodBaseEvents
    {
        void SetConfigSettings(string xmlConfigSettings);
        void SetMethodSettings(string xmlMethodSettings);
        void GetMethodSettings(out string xmlMethodSettings);
        bool ValidateMethodSettings();
        void ShowHelp();
        void ActivateTab(int deviceType, int data);
    }
}
