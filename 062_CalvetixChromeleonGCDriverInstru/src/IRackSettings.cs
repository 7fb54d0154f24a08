/*
 * Exposes a device's rack setting and lets callers replace it.
 */
namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
  public interface IRackSettings
  {
    RackSetting RackSetting { get; }
    void UpdateRackSetting(RackSetting rackSettings);
  }
}
