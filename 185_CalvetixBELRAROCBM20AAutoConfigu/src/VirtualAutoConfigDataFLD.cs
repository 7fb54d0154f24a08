/*
 * Virtual data for device IDs 0x35 and 0x36; the constructor sets the display name by ID and
 * leaves Name null for any other ID.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataFLD : VirtualAutoConfigDataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataFLD(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{
				case 0x35:	// RF20A
					Name = ComponentName.Module_RF20A;
					break;
				case 0x36:	// RF20AXS
					Name = ComponentName.Module_RF20AXS;
					break;
			}
		}
	}
}
