/*
 * Integer device ID constants for two AD modules and two subcontroller variants.
 */
using System;

namespace Calvetix.LCDriver.VirtualMode
{
	/// <summary>
	/// モジュールのDeviceID
	/// </summary>
	public class VirtualConfigDeviceID
	{
        public const Int32 DEVICEID_AD1 = 243;
        public const Int32 DEVICEID_AD2 = 244;

        public const Int32 SUBCON = 192;
        public const Int32 SUBCONB = 193;
        
	}
}
