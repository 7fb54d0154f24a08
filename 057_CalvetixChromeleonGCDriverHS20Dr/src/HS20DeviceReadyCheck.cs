/*
 * Decides whether the HS20 counts as ready by reading its status summary string, and treats it as
 * not ready when that value is absent or is one of the listed blocking states.
 */
using Calvetix.ChromeleonGCDriver.DeviceControl;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20DeviceReadyCheck : Calvetix.ChromeleonGCDriver.DeviceControl.IDeviceReadyCheck
    {
        private readonly string SUMMARY_ID = "HS20StatusSummary";
        /// <summary>
        /// Blocking summary strings, matched exactly and case-sensitively; any other value,
        /// including an unknown one, counts as ready.
        /// </summary>
        private readonly List<string> _cmNotReadyStateList = new List<string>() {
            "NotConnected", //! オフライン状態
            "Initializing", //! 初期化中
            "Error",        //! UC の Error 状態
            "Aborting"      //! 中断中
        };
        public bool IsReady(IDeviceControl deviceControl)
        {
            // A summary that is missing or is not a string value yields false.
            IUCKeyValueString sumary = deviceControl.GetStatusKeyValue(SUMMARY_ID) as IUCKeyValueString;
            if (null == sumary)
            {
                // HS20なし
                return false;
            }
            string status = sumary.Value;
            return !_cmNotReadyStateList.Contains(status);
        }
    }
}
