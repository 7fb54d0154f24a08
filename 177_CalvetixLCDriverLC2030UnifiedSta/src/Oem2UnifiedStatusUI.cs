/*
 * Reuses the unified status UI, passing a fixed string to its base constructor.
 */
namespace Calvetix.LCDriver.LC2030.UnifiedStatus
{
	public class Oem2UnifiedStatusUI : UnifiedStatusUI
	{
		public Oem2UnifiedStatusUI()
			: base("OEM_AB100")
		{
		}
	}
}
