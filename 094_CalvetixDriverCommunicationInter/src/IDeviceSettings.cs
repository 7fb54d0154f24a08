using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IDeviceNET.Open()に渡す接続設定（USB: IUSBDeviceSettings、Ethernet: IEthernetDeviceSettings）
	/// </summary>
	[ComVisible(true)]
	public interface IDeviceSettings
	{
	}
}
