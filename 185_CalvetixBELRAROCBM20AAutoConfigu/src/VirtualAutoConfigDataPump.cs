/*
 * Virtual data for pump device IDs 0x15, 0x1C and 0x1D: the constructor chooses the display name
 * by ID, and the base update methods apply unchanged.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	public class VirtualAutoConfigDataPump : VirtualAutoConfigDataBase
	{		
		/// <summary>
		/// Pump情報コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataPump(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{
				case 0x15://LC30AD
					Name = ComponentName.Module_LC30AD;
					break;
				case 0x1c://LC20AD
					Name = ComponentName.Module_LC20AD;
					break;
				case 0x1d://LC20AT
					Name = ComponentName.Module_LC20AT;
					break;
			}
		}
	}
}
