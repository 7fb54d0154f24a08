/*
 * Names the logical device set a device belongs to: unused, shared, or instrument.
 */
namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	public enum ELogicalDeviceSet
	{
		NoUse,
		Shared,
		Instrument1,
		Instrument2,
	}
}
