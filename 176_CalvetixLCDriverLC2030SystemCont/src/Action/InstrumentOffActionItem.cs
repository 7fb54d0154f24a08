/*
 * Offers the instrument power-off action as a non-modal confirmation item. OnValidate decides
 * whether the action may be offered, CreateControl builds the confirmation control, and
 * ConfirmUI_Close turns an OK answer into a serialized ControlRequest raised through
 * RequestResponse. Enablement combines three sources: the device access rights read from a
 * DriverRequestHelper, a driver query for the running state, and the last StatusData passed to
 * SetDeviceStatus. The helper reaches the driver only through this item's DriverRequest event. A
 * host therefore has to subscribe to DriverRequest and RequestResponse and feed status XML before
 * the action can become enabled.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// クラス。
    /// </summary>
    public class InstrumentOffActionItem : UCGenericItem, IUCGenericItemUI
    {
        /// <summary>
        /// ActionID and ActionCommandID hold the same enum name. The first identifies the item to
        /// the base class, and the second becomes the Command of the ControlRequest sent on
        /// confirmation.
        /// </summary>
        private static readonly string ActionID = EnumActionCommand.InstrumentOff.ToString();
        private static readonly string ActionCommandID = EnumActionCommand.InstrumentOff.ToString();
		private static readonly string ActionName = Properties.Resources.Action_Name_InstrumentOff;
		/// <summary>
		/// Looks up the same resource key with the invariant culture, so the neutral-resource name
		/// is passed as the English name next to the localized one.
		/// </summary>
		private static readonly string ActionNameEn = Properties.Resources.ResourceManager.GetString("Action_Name_InstrumentOff", CultureInfo.InvariantCulture);
        private static readonly string ActionDesctiption = Properties.Resources.Action_Desc_InstrumentOff;
        private static readonly bool isCheckStyle = false;

        /// <summary>
        /// Holds the last status parsed by SetDeviceStatus. It is null until the first call and
        /// again after a failed parse, and OnValidate returns false while it is null.
        /// </summary>
        private StatusData _statusData;
        /// <summary>
        /// Holds the current confirmation control. CreateControl replaces it, and ConfirmUI_Close
        /// reads its Result.
        /// </summary>
        private InstrumentOffConfirm _confirmUI;

        private DriverRequestHelper _driverRequestHelper;
        /// <summary>
        /// Holds a snapshot of the access rights, taken from the helper at construction and read
        /// again by Update on the first validation.
        /// </summary>
        private DeviceAccessRights _deviceAccessRights;
        /// <summary>
        /// Set after the first OnValidate, so Update, and with it UpdateInformation, runs only once
        /// per instance.
        /// </summary>
        private bool _updated;

        /// <summary>
        /// Written by CheckRequestResponseHander each time HasRequestResponseHandler is read, so it
        /// only reflects the moment of that read.
        /// </summary>
        private bool _hasRequestResponseHandler;

        /// <summary>
        /// InstrumentOffActionItemクラスのコンストラクタ。
        /// </summary>
        public InstrumentOffActionItem()
            : base(ActionID, ActionName, ActionNameEn, ActionDesctiption, isCheckStyle)
        {
            // Hands DoDriverRequest to the helper as its callback, so anything the helper sends
            // through that callback goes out via this item's DriverRequest event.
            _driverRequestHelper = new DriverRequestHelper(DoDriverRequest);
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
            _updated = false;
        }

        /// <summary>
        /// ボタンが有効であるかどうかの検証を行います。
        /// </summary>
        /// <returns></returns>
        protected override bool OnValidate()
        {
            // Refreshes the access rights on the first validation only. Later calls keep using
            // that snapshot.
            if (!_updated)
            {
                Update();
                _updated = true;
            }

            if (!base.OnValidate())
                return false;

            // Without a RequestResponse subscriber a confirmed OK could not send the command, so
            // the action stays disabled.
            if (!HasRequestResponseHandler)
                return false;

            if (_deviceAccessRights.ManualControlMode == ManualControlMode.Never)
                return false;

            // The driver is queried for the running state only in IdleOnly mode. A failed or empty
            // query counts as not running, so this check then lets the action through.
            if (_deviceAccessRights.ManualControlMode == ManualControlMode.IdleOnly)
            {
                if (IsRunning())
                {
                    return false;
                }
            }

            if (!_driverRequestHelper.IsOnlineMode)
                return false;

            // The status-based checks follow: the device must be online, not key-locked and not in
            // the standby run state, and Status6 must allow a power command.
            if (_statusData == null)
                return false;

            if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
                return false;

            if (_statusData.KeyLock)
            {
                return false;
            }

            if (_statusData.RunState == EDeviceRunStates.eRStandby)
            {
                return false;
            }

            if (!EnablePowerCommand(_statusData.Status6))
                return false;

            return true;
        }

        /// <summary>
        /// 電源OFF制御が有効かどうかを返します。
        /// </summary>
        /// <param name="status6">ステータス6ビット情報</param>
        /// <returns>電源OFF制御が有効かどうか</returns>
        private bool EnablePowerCommand(int status6)
        {
            // Casts the raw status word to the flag enum, so any one of the three tested flags
            // makes the AND nonzero. Example: a word with ShutdownSequencing set and the other two
            // clear gives a nonzero result, and the method returns false.
            CBMStatus6 status = (CBMStatus6)status6;

            // 電源操作実行中 または LC正常シャットダウン中 または スタンバイ中なら 押下不可
            if ((status & (CBMStatus6.Initializing
                | CBMStatus6.ShutdownSequencing
                | CBMStatus6.PowerDown)) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Never blocks closing of the confirmation UI.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.Caption_ConfirmPowerOffUI;
            }
        }

        /// <summary>
        /// 画面のインスタンスを作成します。
        /// </summary>
        /// <returns></returns>
        public IUCIFBase CreateControl()
        {
            // Disposes any earlier confirmation control before creating a new one, so each call
            // yields a fresh control wired to ConfirmUI_Close.
            if (_confirmUI != null)
            {
                _confirmUI.Dispose();
            }
            _confirmUI = new InstrumentOffConfirm();
            _confirmUI.Close += new EventHandler<EventArgs>(ConfirmUI_Close);
            return _confirmUI;
        }

        /// <summary>
        /// Form Modeで動作するか、Non Modeで動作するかを指示します。
        /// </summary>
        public EUIMode Mode
        {
            // Because the confirmation is non-modal, its answer arrives later through the
            // control's Close event and is read in ConfirmUI_Close.
            get { return EUIMode.NonModal; }
        }

        public event CloseEventHandler Close;

        /// <summary>
        /// ステータス情報をセットする。
        /// </summary>
        /// <param name="xmlStatus">ステータスxml文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // The return value of TryParse is not used. The as-cast below yields null both when
            // parsing fails and when the parsed object is not a StatusData.
            object status = null;
            XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out status);
            this._statusData = status as StatusData;
            // The field is already overwritten at this point. After invalid XML it stays null, and
            // OnValidate returns false until a valid status arrives.
            if (this._statusData == null)
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            // NotifyChanged is reached only after a valid status has been stored.
            this.NotifyChanged();
        }

        public void ReturnedRequestResponse(string xmlResponse)
        {
            // nothing to do
        }

        public event DriverRequestEventHandler DriverRequest;

        public event LogEntryEventHandler LogEntry;

        public event DirectControlEventHandler DirectControl;

        public event RequestResponseEventHandler RequestResponse;


        /// <summary>
        /// Reads the RequestResponse subscription state again on every access instead of keeping an
        /// earlier result.
        /// </summary>
        private bool HasRequestResponseHandler
        {
            get
            {
                CheckRequestResponseHander();
                return this._hasRequestResponseHandler;
            }

        }

        private void CheckRequestResponseHander()
        {
            _hasRequestResponseHandler = false;
            if (RequestResponse != null)
                _hasRequestResponseHandler = true;
        }

        /// <summary>
        /// Runs when the confirmation control closes, and returns early when no control exists. On
        /// OK with no RequestResponse subscriber it also returns before raising Close. Any result
        /// other than OK skips the request and still raises Close.
        /// </summary>
        private void ConfirmUI_Close(object sender, EventArgs e)
        {
            if (_confirmUI == null)
                return;

            if (_confirmUI.Result == DialogResult.OK)
            {
                // はいボタン押下時

                if (!HasRequestResponseHandler)
                    return;

                // 電源OFF
                var request = new ControlRequest();
                // Only Command is set. The request is written to a string with ControlRequest's
                // shared serializer and raised as XML through RequestResponse.
                request.Command = ActionCommandID;
                var serializer = ControlRequest.Serializer;
                var textWriter = new StringWriter();
                serializer.Serialize(textWriter, request);
                DoRequestResponse(textWriter.ToString());
            }

            if (Close != null)
                Close();
        }

        /// <summary>
        /// Serves as the helper's callback. It returns whatever array the DriverRequest subscriber
        /// fills in through the ref parameter, or null when nobody subscribes.
        /// </summary>
        private IUCDriverRequest[] DoDriverRequest(string[] identifiers)
        {
            IUCDriverRequest[] driverRequestList = null;
            FireDriverRequest(identifiers, ref driverRequestList);
            return driverRequestList;
        }

        private void DoRequestResponse(string requestXml)
        {
            FireRequestResponse(requestXml);
        }

        private void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            if (DriverRequest != null)
                DriverRequest(identifiers, ref driverRequestList);
            else
                driverRequestList = null;
        }

        private void FireLogEntry(string strLogMessage, string strENErrorMessage)
        {
            if (LogEntry != null)
                LogEntry(strLogMessage, strENErrorMessage);
        }

        private void FireDirectControl(string xmlData)
        {
            if (DirectControl != null)
                DirectControl(xmlData);
        }

        private void FireRequestResponse(string requestXml)
        {
            if (RequestResponse != null)
                RequestResponse(requestXml);
        }

        /// <summary>
        /// Asks the helper to refresh its information, then reads DeviceAccessRights again so the
        /// stored rights reflect that refresh.
        /// </summary>
        private void Update()
        {
            _driverRequestHelper.UpdateInformation();
            _deviceAccessRights = _driverRequestHelper.DeviceAccessRights;
        }

        /// <summary>
        /// システムが実行中(測定中かプレラン実行中)であるかどうかを返します。
        /// </summary>
        /// <returns>システムが実行中かどうか</returns>
        protected bool IsRunning()
        {
            // A null response, or any return value other than eSuccess, is treated as not running.
            // Otherwise the queried RequestValue is returned.
            var reqRunning = _driverRequestHelper.QueryIsRunning();

            if (reqRunning == null)
            {
                return false;
            }

            if (reqRunning.ReturnValue != EDriverRequestReturnValue.eSuccess)
            {
                return false;
            }

            return reqRunning.RequestValue;
        }
    }
}
