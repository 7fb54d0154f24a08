using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// デバイス通信インターフェイス
	/// </summary>
	[ComVisible(true),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeviceNET
	{
		/// <summary>
		/// read/write時の最大パケットサイズを返す
		/// </summary>
		uint MaxPacketSize { get; }

		/// <summary>
		/// オープン
		/// </summary>
		/// <param name="settings">接続設定</param>
		void Open(IDeviceSettings settings);

		/// <summary>
		/// クローズ
		/// </summary>
		void Close();

		/// <summary>
		/// 通信データ書込
		/// </summary>
		/// <param name="data">書込データ</param>
		/// <param name="length">書込寄生される長さ</param>
		/// <param name="written">書き込んだ長さ</param>
		void Write(byte[] data, uint length, out uint written);

		/// <summary>
		/// 通信データ読み込み
		/// </summary>
		/// <param name="data">読込データ</param>
		/// <param name="actual">読み込んだ長さ</param>
		void Read(ref byte[] data, out uint actual);
	}
}
