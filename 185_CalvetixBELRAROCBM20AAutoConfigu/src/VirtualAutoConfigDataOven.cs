/*
 * Virtual data for the oven device IDs 0xB5, 0xB6, 0xB8 and 0xB9; the constructor picks the
 * display name per ID, leaves Name null for any other value, and keeps every base update method.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataOven : VirtualAutoConfigDataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataOven(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{
				case 0xB5:	// CTO20A
					Name = ComponentName.Module_CTO20A;
					break;
				case 0xB6:	// CTO20AC
					Name = ComponentName.Module_CTO20AC;
					break;
				case 0xB8:	// CTO30A
					Name = ComponentName.Module_CTO30A;
					break;
				case 0xB9:	// CTO30AS
					Name = ComponentName.Module_CTO30AS;
					break;
			}
		}
	}
}
