/*
 * Virtual data for device 0x9E that ignores the given ROM version and always reports a fixed ROM
 * version and name.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataRackChanger : VirtualAutoConfigDataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataRackChanger(byte deviceID, string romVersion)
			: base(deviceID, romVersion)
		{
			this.ROMVersion = "2.00";
			this.Name = "Rack Changer II";
		}
	}
}
