using System;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper
{
    /// <summary>
    /// Class for getting requested device responses
    /// </summary>
    public class DriverRequestHelper
    {
        #region Constants
        
        /// <summary>
        /// ID string for checking online mode
        /// </summary>
        private static readonly string CheckIsOnlineMode = "1";

        /// <summary>
        /// ID string for checking if current run is running
        /// </summary>
        private static readonly string CheckIsRunning = "2";

        /// <summary>
        /// ID string for checking if method can be edited
        /// </summary>
        private static readonly string CheckCanEditMethod = "3";        

        /// <summary>
        /// ID string for manual control allowed during run
        /// </summary>
        private static readonly string CheckHasManualControlRightsIdle = "5";

        /// <summary>
        /// ID string for manual control always allowed
        /// </summary>
        private static readonly string CheckHasManualControlRights = "6";

        #endregion

        #region Private variables

        /// <summary>
        /// Delegate which driver uses for IUCDriverRequest objects
        /// </summary>
        private DriverRequestDelegate _driverRequestdelegate;

        /// <summary>
        /// Object holding device access rights
        /// </summary>
        private DeviceAccessRights _deviceAccessRights;

        /// <summary>
        /// Device current online mode
        /// </summary>
        private bool _isOnlineMode;

        #endregion // Private variables

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="driverRequestdelegate">Delegate for processing IUCDriverRequest objects</param>
        public DriverRequestHelper(DriverRequestDelegate driverRequestdelegate)
        {
            // A null delegate is accepted. The rights then stay fully permissive and the mode
            // stays online.
            _driverRequestdelegate = driverRequestdelegate;
            // The defaults are fully permissive, so rights the host does not report stay allowed.
            _deviceAccessRights = new DeviceAccessRights(true,true,true);
            _isOnlineMode = true;

            // Only the rights are queried at construction. Online mode stays true until
            // UpdateInformation is called.
            UpdateDeviceAccessRights();
        }

        #endregion

        /// <summary>
        /// Updates conditions in this object 
        /// </summary>
        public void UpdateInformation()
        {
            // The rights are refreshed before the online mode. Each update makes its own call
            // through the delegate.
            UpdateDeviceAccessRights();
            UpdateOnlineMode();
        }

        /// <summary>
        /// Extracts request value is it exists
        /// </summary>
        /// <param name="requestResult">Results of IUCDriverRequest call to Driver</param>
        /// <returns>Value of request, otherwise null</returns>
        private bool? GetRequestValue(IUCDriverRequest requestResult)
        {
            // Any result other than success counts as "no value". Callers keep their earlier
            // setting.
            if (requestResult.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return null;
            }

            // A successful result that is not a boolean request also counts as "no value".
            var castedRequestResult = requestResult as IUCDriverRequestBoolean;
            if (castedRequestResult == null)
            {
                return null;
            }

            return castedRequestResult.RequestValue;
        }

        #region DeviceAccessRigths orientation stuff

        /// <summary>
        /// Current device access rights
        /// </summary>
        public DeviceAccessRights DeviceAccessRights
        {
            get
            {
                return _deviceAccessRights;
            }
        }

        /// <summary>
        /// Updates device access rights
        /// </summary>
        private void UpdateDeviceAccessRights()
        {
            if (_driverRequestdelegate == null)
            {
                return;
            }

            var requestIdentifiers = new string[] 
            {
                DriverRequestHelper.CheckCanEditMethod,
                DriverRequestHelper.CheckHasManualControlRightsIdle,
                DriverRequestHelper.CheckHasManualControlRights
            };

            IUCDriverRequest[] results = _driverRequestdelegate(requestIdentifiers);

            // With a null answer the previous rights are kept, including the permissive defaults.
            if (results == null)
            {
                // Driver answered null - don't change anything
                return;
            }

            // These start from the current rights, so an identifier missing from the results keeps
            // its old value.
            bool isMethodEditingAllowed = _deviceAccessRights.IsMethodEditingAllowed;
            // The mode is split back into flags. Anytime sets only the "always" flag, which is
            // enough because it takes priority when recombined.
            bool isManualControlIdleAllowed = _deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly;
            bool isManualControlAlwaysAllowed = _deviceAccessRights.ManualControlMode == ManualControlMode.Anytime;

            foreach (var result in results)
            {
                if (result == null)
                {
                    continue;
                }


                if (result.Identifier == DriverRequestHelper.CheckCanEditMethod)
                {
                    // "Not supported" means allowed. A successful value below can still override
                    // it.
                    if (result.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        isMethodEditingAllowed = true;
                    }

                    var value = GetRequestValue(result);
                    if(value != null && value.HasValue)
                    {
                        isMethodEditingAllowed = value.Value;
                    }
                }
                else if (result.Identifier == DriverRequestHelper.CheckHasManualControlRightsIdle)
                {
                    if (result.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        isManualControlIdleAllowed = true;
                    }

                    var value = GetRequestValue(result);
                    if (value != null && value.HasValue)
                    {
                        isManualControlIdleAllowed = value.Value;
                    }
                }
                else if (result.Identifier == DriverRequestHelper.CheckHasManualControlRights)
                {
                    if (result.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        isManualControlAlwaysAllowed = true;
                    }

                    var value = GetRequestValue(result);
                    if (value != null && value.HasValue)
                    {
                        isManualControlAlwaysAllowed = value.Value;
                    }
                }
            }

            // A new object is created, so any DeviceAccessRights instance handed out earlier still
            // shows the old state.
            _deviceAccessRights = new DeviceAccessRights(isMethodEditingAllowed, isManualControlIdleAllowed, isManualControlAlwaysAllowed);
        }

        #endregion // DeviceAccessRigths orientation stuff

        #region Online mode orientation stuff

        /// <summary>
        /// Current Online mode
        /// </summary>
        public bool IsOnlineMode
        {
            get
            {
                return _isOnlineMode;
            }
        }

        /// <summary>
        /// Updates _isOnlineMode
        /// </summary>
        private void UpdateOnlineMode()
        {
            if (_driverRequestdelegate == null)
            {
                return;
            }

            var requestIdentifiers = new string[]
            {
                DriverRequestHelper.CheckIsOnlineMode
            };

            IUCDriverRequest[] results = _driverRequestdelegate(requestIdentifiers);

            // A null answer resets the mode to online, unlike the access rights, which keep their
            // previous state.
            if (results == null)
            {
                //Behave online by default
                _isOnlineMode = true;
                return;
            }

            // Only the first result is read, because a single identifier was requested.
            var first = results[0];
            if (first == null)
            {
                return;
            }

            // "Not supported" is treated as online.
            if (first.ReturnValue == EDriverRequestReturnValue.eNotSupported)
            {
                _isOnlineMode = true;
            }

            var value = GetRequestValue(first);
            // With no boolean value, the current mode is kept.
            if (value == null || value.HasValue == false)
            {
                return;
            }

            _isOnlineMode = value.Value;
        }

        #endregion // Online mode orientation stuff

        /// <summary>
        /// Inquires driver about Running status
        /// </summary>
        /// <returns>Request results or null</returns>
        public IUCDriverRequestBoolean QueryIsRunning()
        {
            if (_driverRequestdelegate == null)
            {
                return null;
            }

            var requestIdentifiers = new string[]
            {
                DriverRequestHelper.CheckIsRunning
            };

            // Returns null when there is no delegate, no answer, or a first result that is not
            // boolean, so callers must check for null. The return value is not examined here.
            IUCDriverRequest[] results = _driverRequestdelegate(requestIdentifiers);

            if (results == null)
            {
                return null;
            }

            return results[0] as IUCDriverRequestBoolean;
        }
    }
}
