/*
 * Lets a parent receive the HSS auto-configuration extension instance it should use.
 */
namespace  Calvetix.GCDriver.GCDriverExtension
{
    public interface IParentAutoConfigHSS
    {
        void SetHSSExtension(IExtensionAutoConfigHSS hssExtension);
    }
}
