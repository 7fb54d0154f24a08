/*
 * Reads an HS20 device's configuration and reports it to the auto-config framework and the HSS
 * extension interface. SetAutoConfigInfo parses the XML settings, connects through HS20Ctrl,
 * copies the device state into a new HS20ConfigData, then disconnects. GetDeviceInformation throws
 * until a connect has succeeded. The getters read whatever HS20ConfigData is current, which the
 * constructor seeds, so they return values even before any connect. The gcAssociation flag is
 * passed to every HS20ConfigData created.
 */
using System;
using Calvetix.UniversalControl;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Config;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;
namespace Calvetix.GCDriver.HS20
{
    public class HS20AutoConfigIF : IUCAutoConfigControlIF, IExtensionAutoConfigHSS
    {
		#region private field
		private HS20ConfigData _createdConfigData;
		/// <summary>
		/// Set only from the return value of Connect, so it stays false when Connect returns false
		/// or anything inside the try throws.
		/// </summary>
		private bool _hasValidData = false;
		private readonly string DEMOMODE_SERIALNO = "DemoMode";
		#endregion

        #region IniAutoConfigIFに置いてある内容(DEVICE.INIの位置を取りに行っているのでそのままでは使えない)
		private event DriverRequestEventHandler driverRequestEvent;
		private HS20Logger _logger = new HS20Logger();
        private bool _gcAssociation = true;

        #region Constractor
        public HS20AutoConfigIF(bool gcAssociation)
        {
            _gcAssociation = gcAssociation;
            _createdConfigData = new HS20ConfigData(_gcAssociation);
        }
        public HS20AutoConfigIF() : this(true)
        {
        }
        #endregion

        #region IUCAutoConfigControlIF メンバ
        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            if (!_hasValidData)
            {
                throw new UCControlException(UCControlException.UCActions.LogAndAbortSequence, ErrorMessage.FailedToConnect);
            }
            // The device ID is fixed at "02". The settings array holds one XML string built from
            // the captured config.
            deviceID = new string[] { "02" };
            autoConfigSettings = new string[] { _createdConfigData.GetXmlValue() };
        }

        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
			HS20AutoConfigInfo autoConfigInfo = new HS20AutoConfigInfo();
            autoConfigInfo.UpdateByXML(xmlAutoConfigInfo);
            IHS20Ctrl hs20Ctrl = new HS20Ctrl();
            bool retValue = false;
            try
            {
                // The config object is replaced and filled from the controller even when Connect
                // returns false; only _hasValidData records the outcome.
                retValue = hs20Ctrl.Connect(autoConfigInfo.SerialNo.GetStringValue(), autoConfigInfo.RegKey.GetStringValue(), autoConfigInfo.DemomodeConfig.CreateDataToSend());
                _createdConfigData = new HS20ConfigData(_gcAssociation);
                _createdConfigData.UpdateByHS20Ctrl(hs20Ctrl);
                // The demo serial must be written after UpdateByHS20Ctrl, or the value read from
                // the controller would overwrite it.
                if (autoConfigInfo.DemomodeConfig.IsDemoMode.GetBoolValue())
                {
                    _createdConfigData.SerialNo.UpdateByStringValue(DEMOMODE_SERIALNO);
                }
            }
            catch (Exception ex)
            {
                // After a failure, _createdConfigData may be the new, partly filled object or the
                // previous one, depending on which call threw.
                retValue = false;
                _logger.LogException(ELogLevel.Error, "Failed to AutoConfig", ex);
            }
            _hasValidData = retValue;
            // Disconnect and dispose run after success, a false result or a caught exception. An
            // exception from UpdateByXML happens before the controller exists and skips them.
            hs20Ctrl.Disconnect();
            if (hs20Ctrl is IDisposable) { ((IDisposable)hs20Ctrl).Dispose(); }
        }
        #endregion

        #region イベント
		public event Calvetix.UniversalControl.Types.DriverRequestEventHandler driverRequest
		{
			add { this.driverRequestEvent += value; }
			remove { this.driverRequestEvent -= value; }
		}
        /// <summary>
        /// AutoConfig
        /// </summary>
		/// <param name="identifers"></param>
		/// <param name="driverRequestList"></param>
		public void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
		{
			// With no subscribers this does nothing. Passing the array by ref lets handlers
			// replace the list the caller sees.
			if (driverRequestEvent != null)
			{
				driverRequestEvent(identifers, ref driverRequestList);
			}
		}
		#endregion
        #endregion

        #region IExtensionAutoConfigHSS
        public EExtHSSTransferLineType GetTransferLine()
        {
            // Any transfer type other than Long is reported as Normal.
            if (_createdConfigData.TransferLine.GetEnumValue<HS20TransferType>() == HS20TransferType.Long)
            {
                return EExtHSSTransferLineType.Long;
            }
            return EExtHSSTransferLineType.Normal;
        }
        public bool EnableNeedleCheck()
        {
            // The needle check is reported as enabled whatever the device config says.
            return true;
        }
        public double GetNeedleCheckPressure()
        {
            return _createdConfigData.SystemCheck.NeedleCheckPressure.GetDoubleValue();
        }
        public string GetSerialNo()
        {
            return _createdConfigData.SerialNo.GetStringValue();
        }
        #endregion

        #region IExtension メンバ
        public Calvetix.GCDriver.SupportedDevices.EDllID GetID()
        {
            return EDllID.HS20;
        }

        public string GetName()
        {
            return EDllID.HS20.ToString();
        }
        #endregion
    }
}
