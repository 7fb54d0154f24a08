/*
 * Virtual data for the module type that Create builds for device IDs 0xF3 and 0xF4: fixed name,
 * empty ROM version, and a config update that changes nothing.
 */
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.AutoConfiguration
{
	class VirtualAutoConfigDataAnalog : VirtualAutoConfigDataBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VirtualAutoConfigDataAnalog(byte deviceID)
			: base(deviceID, "")
		{
			Name = ComponentName.Module_AD;
		}

		/// <summary>
		/// モジュール情報更新
		/// </summary>
		public override void UpdateCbmConfigData(ref CbmConfigData moduleData)
		{
			//何もしない
		}
	}
}
