/*
 * Decides whether manual control is allowed for a tile. Setting DriverRequestDelegate wraps the
 * delegate in a new DriverRequestHelper. UpdateControlRight then refreshes the helper's
 * information and combines the device's ManualControlMode with the running state and the online
 * mode. When no delegate has been set, control is reported as allowed.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    /// Base class for tile data: driver requests and manual control rights
    /// </summary>
    public class TileDataBase
    {
        protected DriverRequestHelper _driverRequestHelper;
        protected DeviceAccessRights _deviceAccessRights;

        public DriverRequestDelegate DriverRequestDelegate
        {
            set
            {
                // Any previous helper is simply replaced; nothing else is done with it.
                if (_driverRequestHelper != null)
                {
                    _driverRequestHelper = null;
                }

                _driverRequestHelper = new DriverRequestHelper(value);
            }
        }

        protected bool UpdateControlRight()
        {
            bool isManualControlEnabled = true;

            if (this._driverRequestHelper == null)
            {
                return true;
            }

            // The refresh has to come before reading DeviceAccessRights and IsOnlineMode, which
            // the switch depends on.
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;

            // Never gives false. IdleOnly gives false while running and the online mode otherwise.
            // Anytime, and any other mode, give the online mode.
            switch (_deviceAccessRights.ManualControlMode)
            {
                case ManualControlMode.Never:
                    isManualControlEnabled = false;
                    break;
                case ManualControlMode.IdleOnly:
                    if (this.IsRunning() == true)
                    {
                        isManualControlEnabled = false;
                    }
                    else
                    {
                        isManualControlEnabled = _driverRequestHelper.IsOnlineMode;
                    }
                    break;
                case ManualControlMode.Anytime:
                    isManualControlEnabled = _driverRequestHelper.IsOnlineMode;
                    break;
                default:
                    isManualControlEnabled = _driverRequestHelper.IsOnlineMode;
                    break;
            }

            return isManualControlEnabled;
        }

        /// <summary>
        /// A null answer or a non-success return counts as not running, so under IdleOnly a failed
        /// query falls back to the online mode. The helper must be set; UpdateControlRight checks
        /// this before calling.
        /// </summary>
        protected bool IsRunning()
        {
            IUCDriverRequestBoolean isRunning = _driverRequestHelper.QueryIsRunning();

            if (isRunning == null)
            {
                return false;
            }

            if (isRunning.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }
            else
            {
                return isRunning.RequestValue;
            }
        }
    }
}
