/*
 * Virtual data named only for ID 0x120, the ID Create passes for device 0x43; any other ID leaves
 * Name null.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataPDA : VirtualAutoConfigDataBase
	{		

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataPDA(int deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			switch (deviceID)
			{
				//SPD-BELRARO
				case 0x120:
					Name = ComponentName.Module_SPDM30A;
					break;
			}

		}


	}
}
