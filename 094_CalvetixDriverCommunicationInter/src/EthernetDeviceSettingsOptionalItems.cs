using System;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IEthernetDeviceSettings の追加設定アイテム有無ビットマップ
	/// </summary>
	[Flags]
	public enum EthernetDeviceSettingsOptionalItems
	{
		/// <summary>
		/// 追加設定アイテム無し
		/// </summary>
		NotSpecified = 0x0000,

		/// <summary>
		/// ソケットバッファ長
		/// </summary>
		SocketBufferSize = 0x0001,

		/// <summary>
		/// T1
		/// </summary>
		T1 = 0x0002,

		/// <summary>
		/// T2
		/// </summary>
		T2 = 0x0003,

		/// <summary>
		/// T3
		/// </summary>
		T3 = 0x0004,
	}
}
