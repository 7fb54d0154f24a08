/*
 * Builds a RackSetting for a module and unit from a package key and configuration XML.
 */
namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
  public interface IRackSettingsFactory
  {
    RackSetting Create(string moduleID, string unitID, string packageKey, string configXML);
  }
}
