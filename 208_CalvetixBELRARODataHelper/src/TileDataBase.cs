/*
 * Decides whether a tile may take manual control of the device. Setting DriverRequestDelegate
 * builds a fresh DriverRequestHelper. UpdateControlRight refreshes that helper, caches its
 * DeviceAccessRights, and combines the manual-control mode, the run state from IsRunning and the
 * helper's online flag into one yes/no answer. When no delegate has been set, UpdateControlRight
 * returns true without querying anything. IsRunning reads the helper without a null check, so it
 * relies on the delegate having been set first.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using System.Resources;

namespace Calvetix.BELRARO.DataHelper
{
    public class TileDataBase
    {
        // Driver通信
        protected DriverRequestHelper _driverRequestHelper;

        // ステータス情報：ドライバが保持する全Driverの状態をClassがもつ
        protected DeviceAccessRights _deviceAccessRights;
        public DriverRequestDelegate DriverRequestDelegate
        {
            set
            {
                if (_driverRequestHelper != null)
                {
                    _driverRequestHelper = null;
                }

                // Each assignment replaces the helper, so later queries go through the most
                // recently supplied delegate.
                _driverRequestHelper = new DriverRequestHelper(value);
            }
        }

        /// <summary>
        /// コントロールの制御に関する情報を更新する
        /// </summary>
        /// <returns>コントロール変更の可否を表す値</returns>
        protected bool UpdateControlRight()
        {
            bool canTrun = true;

            if (_driverRequestHelper == null)
            {
                return true;
            }

            // The information is refreshed before DeviceAccessRights is read, so the mode checked
            // below comes from the latest update.
            this._driverRequestHelper.UpdateInformation();
            this._deviceAccessRights = _driverRequestHelper.DeviceAccessRights;

            switch (_deviceAccessRights.ManualControlMode)
            {
                case ManualControlMode.Never:
                    canTrun = false;
                    break;

                // Example: with IdleOnly, a running device gives false, while an idle device gives
                // the online flag.
                case ManualControlMode.IdleOnly:   // IDLE状態でのみ可
                    if (IsRunning())
                    {
                        canTrun = false;
                    }
                    else
                    {
                        canTrun = this._driverRequestHelper.IsOnlineMode;
                    }

                    break;

                case ManualControlMode.Anytime:   // 常に可
                    canTrun = this._driverRequestHelper.IsOnlineMode;
                    break;

                // Any other mode value is handled like Anytime.
                default:
                    canTrun = this._driverRequestHelper.IsOnlineMode;
                    break;
            }

            return canTrun;
        }


        /// <summary>
        /// ランニング中の判定
        /// </summary>
        /// <returns>ランニング中か</returns>
        protected bool IsRunning()
        {
            IUCDriverRequestBoolean isRunning = this._driverRequestHelper.QueryIsRunning();

            // A missing reply or a failed request counts as not running, so under IdleOnly the
            // online flag then decides.
            if (isRunning == null)
            {
                return false;
            }

            if (isRunning.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }

            return isRunning.RequestValue;
        }
    }
}
