namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Class holding device access rights
    /// </summary>
    public class DeviceAccessRights
    {
        #region Private variables

        /// <summary>
        /// Value determining if method editing is allowed or not
        /// </summary>
        private bool _isMethodEditingAllowed;

        /// <summary>
        /// Device method control accessibility mode
        /// </summary>
        private ManualControlMode _manualControlMode;

        #endregion

        /// <summary>
        /// Default constructor - used for initialization
        /// </summary>
        /// <param name="isMethodEditingAllowed">Are methods allowed to be edited</param>
        /// <param name="manualControlMode">Device method control accessibility mode</param>
        public DeviceAccessRights(bool isMethodEditingAllowed, ManualControlMode manualControlMode)
        {
            // Immutable once constructed. To change the rights, build a new instance.
            _isMethodEditingAllowed = isMethodEditingAllowed;
            _manualControlMode = manualControlMode;
        }

        /// <summary>
        /// Default constructor - used for initialization
        /// </summary>
        /// <param name="isMethodEditingAllowed">Are methods allowed to be edited</param>
        /// <param name="manualControlIdle">Is manual control allowed during run</param>
        /// <param name="manualControl">Is manual control always allowed</param>
        public DeviceAccessRights(bool isMethodEditingAllowed, bool manualControlIdle, bool manualControl)
        {
            _isMethodEditingAllowed = isMethodEditingAllowed;
            // The two flags are collapsed into one mode. Both true gives Anytime.
            _manualControlMode = GetManualControlMode(manualControlIdle, manualControl);
        }

        /// <summary>
        /// Determines manual control mode from different boolean values
        /// </summary>
        /// <param name="manualControlIdle">Is manual control allowed during a run</param>
        /// <param name="manualControl">Is manual control always allowed</param>
        /// <returns>Manual control mode</returns>
        private ManualControlMode GetManualControlMode(bool manualControlIdle, bool manualControl)
        {
            // The "always" flag takes priority over the idle flag.
            if (manualControl)
            {
                return ManualControlMode.Anytime;
            }
            else if (manualControlIdle)
            {
                return ManualControlMode.IdleOnly;
            }
            else
            {
                return ManualControlMode.Never;
            }
        }

        /// <summary>
        /// Is method editing allowed
        /// </summary>
        public bool IsMethodEditingAllowed
        {
            get { return _isMethodEditingAllowed; }
        }

        /// <summary>
        /// Returns manual control mode
        /// </summary>
        public ManualControlMode ManualControlMode
        {
            get { return _manualControlMode; }
        }
    }
}
