namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// USB転送速度
	/// </summary>
	public enum USBSpeed : uint
	{
		/// <summary>
		/// 未指定
		/// </summary>
		NotSpecified = 0,
		/// <summary>
		/// フルスピード 12Mbps
		/// 割り込み転送、Bulk転送をサポートする
		/// </summary>
		FullSpeed = 1,
		/// <summary>
		/// ハイスピード 480Mbps
		/// 1024Byte for 割り込みパイプ
		/// 512Byte for Bulkパイプ
		/// <remarks>Windowsの制限として、WindowsXPより内部的にUSB 2.0ハイスピードデバイスは、USB 1.1フルスピードデバイスとして動作します</remarks>
		/// </summary>
		HighSpeed = 2
	}
}
