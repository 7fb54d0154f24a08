/*
 * Virtual data for device IDs 0xC0 and 0xC1; the constructor sets the matching display name, other
 * IDs leave Name null, and every update method comes from the base class.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataSubController : VirtualAutoConfigDataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataSubController(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{

				//Subcon
				case 0xc0:

					Name = ComponentName.Module_Subcon;
					break;
				//Subcon-B
				case 0xc1:

					Name = ComponentName.Module_SubconB;
					break;

			}
		}

	}
}
