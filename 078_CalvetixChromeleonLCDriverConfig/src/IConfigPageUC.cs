/*
 * Extends IConfigPage with calls to initialize a page and update its internal values.
 */
namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    public interface IConfigPageUC :IConfigPage
    {
        void InitializeUCConfigUI();
        void UpdateInternalValue();
    }
}
