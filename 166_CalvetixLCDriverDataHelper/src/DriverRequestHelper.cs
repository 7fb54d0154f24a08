/*
 * Queries a connected device for its state through a caller-supplied delegate and caches the
 * answers. The delegate receives an array of request identifiers and returns response objects.
 * Access-right responses are matched by Identifier, while the online and running queries read only
 * the first response. Access rights are refreshed at construction and by UpdateInformation; the
 * online flag is refreshed only by UpdateInformation. Both start permissive.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    #region DriverRequestHelper

    /// <summary>
    /// キーボード操作などで機器状態を要求する指定をするのに使用するデリゲート。
    /// </summary>
    /// <param name="driverRequests">機器状態の要求リスト。</param>
    /// <returns>機器状態を格納したオブジェクトの配列を返します。</returns>
    public delegate IUCDriverRequest[] DriverRequestDelegate(string[] driverRequests);

    #endregion

    /// <summary>
    /// Class for request device state.
    /// </summary>
    public class DriverRequestHelper
    {
        /// <summary>
        /// Request identifiers sent to the delegate; an access-right response counts only when its
        /// Identifier equals one of these strings exactly.
        /// </summary>
        private static readonly string CheckIsOnlineMode = "1";
        private static readonly string CheckIsRunning = "2";
        private static readonly string CheckCanEditMethod = "3";
        private static readonly string CheckHasManualControlRightsIdle = "5";
        private static readonly string CheckHasManualControlRights = "6";

        private DriverRequestDelegate _driverRequestdelegate = null;
        private DeviceAccessRights _deviceAccessRights;
        private bool _isOnlineMode;

        /// <summary>
        /// 指定値からデザリゲートに登録された機器状態の情報をセットして新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="driverRequestdelegate"></param>
        public DriverRequestHelper(DriverRequestDelegate driverRequestdelegate)
        {
            this._driverRequestdelegate = driverRequestdelegate;
            // Until a device answers, everything is allowed and the device is treated as online.
            this._deviceAccessRights = new DeviceAccessRights(true, true, true);
            this._isOnlineMode = true;

            // Only access rights are queried here; the online flag stays true until
            // UpdateInformation is called.
            this.UpdateDeviceAccessRights();
        }

        #region Public Method
        /// <summary>
        /// 保持している情報を更新します。
        /// </summary>
        public void UpdateInformation()
        {
            this.UpdateDeviceAccessRights();
            this.UpdateOnlineMode();
        }
        #endregion

        private bool? GetRequestValue(IUCDriverRequest requestResult)
        {
            // Yields a value only for a successful boolean response; any other return code or
            // response type gives null, which both callers treat as keeping the current value.
            if (requestResult.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return null;
            }

            IUCDriverRequestBoolean requestBoolean = requestResult as IUCDriverRequestBoolean;
            if (requestBoolean == null)
            { 
                return null; 
            }

            return requestBoolean.RequestValue;
        }

        #region Public Properties

        #region DeviceAccessRights

        /// <summary>
        /// 機器状態を表す値を返します。
        /// </summary>
        /// <returns>機器状態</returns>
        public DeviceAccessRights DeviceAccessRights
        {
            get { return this._deviceAccessRights; }
        }

        private void UpdateDeviceAccessRights()
        {
            // Without a delegate the current rights are kept unchanged.
            if (this._driverRequestdelegate == null) { return; }

            string[] queryDeviceAccessRights = {
                CheckCanEditMethod,
                CheckHasManualControlRightsIdle,
                CheckHasManualControlRights
            };

            IUCDriverRequest[] requestStatus =　this._driverRequestdelegate.Invoke(queryDeviceAccessRights);

            // A null answer keeps the previous rights rather than resetting them.
            if (requestStatus == null)
            { 
                return; 
            }

            // Always callable => allows editing, allows manual control
            bool canEditMethod = this._deviceAccessRights.IsMethodEditingAllowed;
            // Seeding from the current mode loses the idle flag when the mode is Anytime: from the
            // initial state, this starts false. It matters only if a response turns anytime off
            // with no idle response.
            bool canManualControlIdleOnly = (this._deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly);
            bool canManualControlAnytime = (this._deviceAccessRights.ManualControlMode == ManualControlMode.Anytime);

            foreach (var status in requestStatus)
            {
                if(status == null){ continue; }

                if (status.Identifier == CheckCanEditMethod)
                {
                    // eNotSupported grants the right. GetRequestValue then returns null for that
                    // response, so true stays in place; other failing codes keep the seeded value.
                    if (status.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        canEditMethod = true;
                    }

                    var requestValue = GetRequestValue(status);

                    if (requestValue.HasValue)
                    {
                        canEditMethod = requestValue.Value;
                    }
                }
                else if (status.Identifier == CheckHasManualControlRightsIdle)
                {
                    if (status.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        canManualControlIdleOnly = true;
                    }

                    var requestValue = GetRequestValue(status);

                    if (requestValue.HasValue)
                    {
                        canManualControlIdleOnly = requestValue.Value;
                    }
                }
                else if (status.Identifier == CheckHasManualControlRights)
                {
                    if (status.ReturnValue == EDriverRequestReturnValue.eNotSupported)
                    {
                        canManualControlAnytime = true;
                    }

                    var requestValue = GetRequestValue(status);

                    if (requestValue.HasValue)
                    {
                        canManualControlAnytime = requestValue.Value;
                    }
                }
            }

            // Example: responses of true for editing, true for idle and false for anytime give
            // editing allowed with IdleOnly mode.
            this._deviceAccessRights = new DeviceAccessRights(canEditMethod, canManualControlIdleOnly, canManualControlAnytime);
        }

        #endregion

        #region OnlineMode

        /// <summary>
        /// オンライン・オフラインを表す値を返します。
        /// </summary>
        /// <returns>オンライン・オフライン</returns>
        public bool IsOnlineMode
        {
            get { return this._isOnlineMode; }
        }

        private void UpdateOnlineMode()
        {
            if (this._driverRequestdelegate == null) { return; }

            string[] queryIdentifier ={ CheckIsOnlineMode };

            var requestStatus = this._driverRequestdelegate.Invoke(queryIdentifier);

            if (requestStatus == null)
            {
                // No answer at all counts as online, unlike the access-rights update, which keeps
                // the old value.
                this._isOnlineMode = true;
                return;
            }

            // Only the first response is read, and its Identifier is not checked.
            var status = requestStatus[0];

            // A null first response keeps the cached flag.
            if (status == null){ return; }

            if (status.ReturnValue == EDriverRequestReturnValue.eNotSupported)
            {
                this._isOnlineMode = true;
            }

            var requestValue = GetRequestValue(status);

            // Failed responses other than eNotSupported keep the cached flag; eNotSupported was
            // already mapped to true above.
            if(!requestValue.HasValue){ return;}

            this._isOnlineMode = requestValue.Value;
        }
        #endregion

        /// <summary>
        /// Request to get the current running state,to the connected instrument;
        /// </summary>
        public IUCDriverRequestBoolean QueryIsRunning()
        {
            // Returns null when there is no delegate, no answer, or a first answer that is not
            // boolean. Callers must still check ReturnValue before using RequestValue.
            if (this._driverRequestdelegate == null) { return null; }
            string[] queryIdentifier ={ CheckIsRunning };
            var requestStatus = this._driverRequestdelegate.Invoke(queryIdentifier);
            if (requestStatus == null) { return null; }
            return requestStatus[0] as IUCDriverRequestBoolean;
        }
        #endregion
    }
}
