using System.Linq;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	public class SystemMethodInfo
	{
		private readonly Dictionary<int, DeviceMethodInfo> _deviceMethodInfos;

		/// <summary>
		/// key is device number.
		/// </summary>
		public Dictionary<int, DeviceMethodInfo> DeviceMethodInfos { get { return _deviceMethodInfos; } }

		public bool ShutdownRun { get; set; }

		public bool ManualRun { get; set; }

		public bool OnlineFlow { get; set; }

		public IUCInjectorInfo InjectorInfo { get; set; }

		public SystemMethodInfo() : this(false, false, false, new Dictionary<int, DeviceMethodInfo>()) { }

		public SystemMethodInfo(bool shutdown, bool manual, bool onlineFlow, Dictionary<int, DeviceMethodInfo> deviceMethodInfos)
		{
			InjectorInfo = null;
			ShutdownRun = shutdown;
			ManualRun = manual;
			OnlineFlow = onlineFlow;
			_deviceMethodInfos = deviceMethodInfos;
		}

		public void AddDeviceMethodInfo(int deviceNumber, DeviceMethodInfo deviceMethodInfo)
		{
			_deviceMethodInfos[deviceNumber] = deviceMethodInfo;
		}

		/// <summary>
		/// Main devices method info must be subset of next method info
		/// </summary>
		/// <param name="nextMethodInfo">System method info for next</param>
		/// <returns>True if able to overlap or not necessary</returns>
		public bool CanOverlap(SystemMethodInfo nextMethodInfo)
		{
			if (false == CurrentSettingsSpportsOverlap()) { return false; }

			foreach (var devicePair in _deviceMethodInfos)
			{
				if (false == nextMethodInfo.DeviceMethodInfos.ContainsKey(devicePair.Key)) { return false; }

				if (false == nextMethodInfo.DeviceMethodInfos[devicePair.Key].IsSame(devicePair.Value)) { return false; }
			}

			return true;
		}

		/// <summary>
		/// If only one device is overlap is enabled or overlap is inavailable, can not execute overlapping.
		/// </summary>
		/// <returns>Weather current settings can execute overlapping or not</returns>
		private bool CurrentSettingsSpportsOverlap()
		{
			// Is no device has available option, can not execute overlapping
			if (_deviceMethodInfos.Any(info => MethodOverlapModes.Enabled == info.Value.OverlapMode))
			{
				return _deviceMethodInfos.All(info => MethodOverlapModes.Disabled != info.Value.OverlapMode);
			}
			return false;
		}

		/// <summary>
		/// Copy constructor. Create clone data.
		/// </summary>
		/// <returns>Cloned SystemMethodInfo</returns>
		public SystemMethodInfo Clone()
		{
			return new SystemMethodInfo(this);
		}

		/// <summary>
		/// Deep copy: injector info and each device method info are cloned, so changes to the clone
		/// never reach the source.
		/// </summary>
		protected SystemMethodInfo(SystemMethodInfo src)
		{
			ShutdownRun = src.ShutdownRun;
			ManualRun = src.ManualRun;
			OnlineFlow = src.OnlineFlow;
			InjectorInfo = (null == src.InjectorInfo) ? null : new UCInjectorInfo(src.InjectorInfo);
			if (null == src.DeviceMethodInfos)
			{
				_deviceMethodInfos = null;
				return;
			}

			_deviceMethodInfos = new Dictionary<int, DeviceMethodInfo>();
			foreach (var methodInfo in src.DeviceMethodInfos)
			{
				_deviceMethodInfos[methodInfo.Key] = methodInfo.Value.Clone();
			}
		}
	}
}
