/*
 * Supplies a ready check that sets no condition before the next control step.
 */
namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
	public class NullDeviceReadyCheck : IDeviceReadyCheck
	{
		#region IDeviceReadyCheck メンバ

        /// <summary>
        /// デバイスコントロールを受け取り、次の制御が可能な状態かどうかを返す
        /// </summary>
        /// <param name="deviceControl"></param>
        /// <returns></returns>
		public bool IsReady(IDeviceControl deviceControl)
		{
			// The argument is ignored, so even null yields true.
			return true;
		}

		#endregion
	}
}
