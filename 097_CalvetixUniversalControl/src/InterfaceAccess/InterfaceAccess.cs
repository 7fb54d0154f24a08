using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.InterfaceAccess
{
	/// <summary>
	///   This interface is to be implemented on any user interface element of a device that needs to
	///   share the device's user interface element with another user interface element of
	///   another device driver.</summary>
	public interface IUCInterfaceAccessConsumer
	{
		/// <summary>
		///   This interface should be implemented by the concrete user interface that needs to
		///   consume the IUCInterfaceAccessProvider interface from another device driver.
		///   This method is part of a mechanism that allows a consumer of an
		///   interface to utilize the user interface elements of more than one device drivers,
		///   such as in the case of a combined device that will utilize a single Multiple
		///   compatible autosampler rather than have two distinct autosampler user
		///   interface elements, one in each device driver</summary>
		/// <param name="interfaceAccess">
		///   The interface access provider whose access this interface will consume</param>
		void SetInterfaceAccessProvider(IUCInterfaceAccessProvider interfaceAccess);
	}
	/// <summary>
	///   This interface is to be implemented on any user interface element of a device that needs to
	///   share the device's user interface element with another user interface element of
	///   another device driver.</summary>
	public interface IUCUnifiedInterfaceAccessConsumer
	{
		/// <summary>
		///   This interface should be implemented by the concrete user interface that needs to
		///   consume the IUCInterfaceAccessProvider interface from another device driver.
		///   This method is part of a mechanism that allows a consumer of an
		///   interface to utilize the user interface elements of more than one device drivers,
		///   such as in the case of a combined device that will utilize a single Multiple
		///   compatible autosampler rather than have two distinct autosampler user
		///   interface elements, one in each device driver</summary>
		/// <param name="deviceNum">
		///   The number of the hardware device in the unified control device</param>
		/// <param name="interfaceAccess">
		///   The interface access provider whose access this interface will consume</param>
		void SetInterfaceAccessProvider(int deviceNum, IUCInterfaceAccessProvider interfaceAccess);
	}
}
