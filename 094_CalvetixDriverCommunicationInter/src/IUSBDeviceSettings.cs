using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// USBDeviceクラスが出力するIDeviceSettings
	/// </summary>
	[ComVisible(true)]
	public interface IUSBDeviceSettings : IDeviceSettings
	{
		/// <summary>
		/// ProductID
		/// </summary>
		uint ProductID { get; set; }

		/// <summary>
		/// SerialNo
		/// </summary>
		string SerialNo { get; set; }

		/// <summary>
		/// MinSpeed
		/// </summary>
		USBSpeed MinSpeed { get; set; }

		/// <summary>
		/// Timeout
		/// </summary>
		uint Timeout { get; set; }
	}
}
