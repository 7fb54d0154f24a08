namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// EthernetDeviceクラスが出力するIDeviceSettings
	/// </summary>
	public interface IEthernetDeviceSettings : IDeviceSettings
	{
		/// <summary>
		/// IPアドレス
		/// </summary>
		string IPAddress { get; set; }

		/// <summary>
		/// ポート番号
		/// </summary>
		uint PortNo { get; set; }

		/// <summary>
		/// 追加設定項目がどれか設定されてるかフラグ
		/// </summary>
		EthernetDeviceSettingsOptionalItems SpecifiedOptionalItems { get; set; }

		/// <summary>
		/// Socketのbuffer sizeを設定する ビットに群設定を行った EthernetDeviceSettingsOptionalItems.SocketBufferSize が設定されてる場合のみ有効
		/// </summary>
		uint SocketBufferSize { get; set; }

		/// <summary>
		/// T1
		/// </summary>
		uint T1 { get; set; }

		/// <summary>
		/// T2
		/// </summary>
		uint T2 { get; set; }

		/// <summary>
		/// T3
		/// </summary>
		uint T3 { get; set; }
	}
}
