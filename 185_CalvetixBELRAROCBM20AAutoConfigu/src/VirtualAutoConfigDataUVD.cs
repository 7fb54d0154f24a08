/*
 * Virtual data for device IDs 0x33 and 0x34; the constructor picks the display name by ID and
 * relies on the base class for everything else.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataUVD : VirtualAutoConfigDataBase
	{

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataUVD(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{
				case 0x33://SPD20A
					Name = ComponentName.Module_SPD20A;
					break;
				case 0x34://SPD20AV
					Name = ComponentName.Module_SPD20AV;
					break;
			}
		}

	}
}
