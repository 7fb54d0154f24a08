/*
 * Lets a UI-side parent be told whether HSS is in use.
 */
namespace Calvetix.GCDriver.GCDriverExtension
{
    public interface IParentAutoConfigUIHSS
    {
        void NotifyUseHSS(bool isUsing);
    }
}
