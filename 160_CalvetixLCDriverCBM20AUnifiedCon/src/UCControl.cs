/*
 * Wraps one control-interface instance together with its device number and relays its events to
 * this class's own events, adding the device number to those that carry a device argument. The
 * constructor subscribes only to the event interfaces the instance implements. Dispose removes the
 * same handlers and then disposes the instance if it is disposable. GetDeviceStatus and
 * DownloadConfigSettings pass calls through to the instance. Each relay handler raises its event
 * only when a listener is attached, so events that arrive before anyone subscribes are dropped.
 */
using System;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.UnifiedControl
{
	/// <summary>
	/// ControlIFに接続するためのデバイス制御クラス
	/// </summary>
	internal class UCControl
	{
		/// <summary>デバイス番号</summary>
		private int _deviceNum = 0;

		/// <summary>ControlIFのインスタンス</summary>
		private IUCControlIFBase _controlIF = null;


		/// <summary>コンフィグレーションが行われたかどうか</summary>
		private bool _hasConfiguration = false;

		/// <summary>デバイス通知イベント</summary>
		public event UnifiedDeviceNotificationEventHandler DeviceNotification;

		/// <summary>ドライバ要求イベント</summary>
		public event UnifiedDriverRequestEventHandler DriverRequest;

		/// <summary>エラーログイベント</summary>
		public event UnifiedLogErrorEventHandler LogError;

		/// <summary>接続状態設定イベント</summary>
		public event UnifiedConnectionStateEventHandler SetDeviceConnectionState;

		/// <summary>エラー状態設定イベント</summary>
		public event UnifiedErrorStateEventHandler SetDeviceErrorState;

		/// <summary>レディ状態設定イベント</summary>
		public event UnifiedReadyStateEventHandler SetDeviceReadyState;

		/// <summary>動作状態設定イベント</summary>
		public event UnifiedRunStateEventHandler SetDeviceRunState;

		/// <summary>コンフィグレーションが行われたかどうかを取得する</summary>
		public bool HasConfiguration
		{
			// A plain flag that callers set and read; nothing in this class changes it.
			get { return _hasConfiguration; }
			set { _hasConfiguration = value; }
		}

		/// <summary>デバイス番号</summary>
		public int DeviceNum
		{
			// Fixed at construction and attached to every relayed device-level event, so listeners
			// shared by several devices can tell which device sent it.
			get { return _deviceNum; }
		}

		/// <summary>ControlIFのインスタンス</summary>
		public IUCControlIFBase ControlIF
		{
			// Returns the wrapped instance itself, which is still returned after Dispose.
			get { return _controlIF; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="deviceNum">デバイス番号</param>
		/// <param name="controlIF">ControlIFのインスタンス</param>
		public UCControl(int deviceNum, IUCControlIFBase controlIF)
		{
			// With a null instance every type check below fails. No handlers are attached,
			// GetDeviceStatus returns an empty string, and DownloadConfigSettings does nothing.
			_deviceNum = deviceNum;
			_controlIF = controlIF;
			// General notifications, driver requests and error logs are relayed only when the
			// instance implements this event interface.
			if (_controlIF is IUCControlIFBaseEvents)
			{
				IUCControlIFBaseEvents ifControl = _controlIF as IUCControlIFBaseEvents;
				if (null != ifControl) 
				{
					// The driver request list is passed by ref through to the listener, so
					// replacements made by the listener reach the instance.
					ifControl.DeviceNotification += new DeviceNotificationEventHandler(DeviceNotificationEH);
					ifControl.DriverRequest += new DriverRequestEventHandler(DriverRequestEH);
					ifControl.LogError += new LogErrorEventHandler(LogErrorEH);
				}
			}

			// The four device state events are relayed only when the instance implements this
			// interface; an instance may implement both interfaces, either one or neither.
			if (_controlIF is IUCControlBasicRunStatesEvents)
			{
				IUCControlBasicRunStatesEvents states = _controlIF as IUCControlBasicRunStatesEvents;
				if (null != states)
				{
					states.SetDeviceConnectionState += new ConnectionStateEventHandler(SetDeviceConnectionStateEH);
					states.SetDeviceErrorState += new ErrorStateEventHandler(SetDeviceErrorStateEH);
					states.SetDeviceReadyState += new ReadyStateEventHandler(SetDeviceReadyStateEH);
					states.SetDeviceRunState += new RunStateEventHandler(SetDeviceRunStateEH);
				}
			}
		}

		/// <summary>
		/// IUCControlIFBaseEvents.DeviceNotificationのEventHandler
		/// </summary>
		/// <param name="notifyID">通知内容</param>
		/// <param name="xmlNotify">通知情報</param>
		private void DeviceNotificationEH(EDeviceNotification notifyID, string xmlNotify)
		{
			// 通知先が接続されているかどうか
			if (DeviceNotification != null)
			{
				// 通知を行なう
				DeviceNotification(_deviceNum, notifyID, xmlNotify);
			}
		}

		/// <summary>
		/// IUCControlIFBaseEvents. DriverRequestのEventHandler
		/// </summary>
		/// <param name="identifiers">ドライバクラス名</param>
		/// <param name="driverRequestList">送信データ</param>
		private void DriverRequestEH(string[] identifiers, ref Calvetix.UniversalControl.DataInterfaces.IUCDriverRequest[] driverRequestList)
		{
			// 通知先が接続されているかどうか
			if (DriverRequest != null)
			{
				// 通知を行なう
				DriverRequest( identifiers, ref driverRequestList );
			}

		}

		/// <summary>
		/// IUCControlIFBaseEvents.LogErrorのEventHandler
		/// </summary>
		/// <param name="errorCode">エラーコード</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		/// <param name="ENerrorMessage">英文エラーメッセージ</param>
		private void LogErrorEH(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage)
		{
			// 通知先が接続されているかどうか
			if (LogError != null)
			{
				// 通知を行なう
				LogError(_deviceNum, errorCode, errorMessage, ENerrorMessage);
			}
		}

		/// <summary>
		/// IUCControlBasicRunStatesEvents.SetDeviceConnectionState時の処理
		/// </summary>
		/// <param name="state">接続状態</param>
		private void SetDeviceConnectionStateEH(EDeviceConnectionStates state)
		{
			// 通知先が接続されているかどうか
			if (SetDeviceConnectionState != null)
			{
				// 通知を行なう
				SetDeviceConnectionState(_deviceNum, state);
			}
		}

		/// <summary>
		/// IUCControlBasicRunStatesEvents.SetDeviceErrorState時の処理
		/// </summary>
		/// <param name="state">エラー状態</param>
		private void SetDeviceErrorStateEH(EDeviceErrorStates state)
		{
			// 通知先が接続されているかどうか
			if (SetDeviceErrorState != null)
			{
				// 通知を行なう
				SetDeviceErrorState(_deviceNum, state);
			}
		}

		/// <summary>
		/// IUCControlBasicRunStatesEvents.SetDeviceReadyState時の処理
		/// </summary>
		/// <param name="state">レディ状態</param>
		private void SetDeviceReadyStateEH(EDeviceReadyStates state)
		{
			// 通知先が接続されているかどうか
			if (SetDeviceReadyState != null)
			{
				// 通知を行なう
				SetDeviceReadyState(_deviceNum, state);
			}
		}

		/// <summary>
		/// IUCControlBasicRunStatesEvents.SetDeviceRunState時の処理
		/// </summary>
		/// <param name="state">動作状態</param>
		private void SetDeviceRunStateEH(EDeviceRunStates state)
		{
			// 通知先が接続されているかどうか
			if (SetDeviceRunState != null)
			{
				// 通知を行なう
				SetDeviceRunState(_deviceNum, state);
			}
		}
		/// <summary> 
		/// デバイスの状態取得
		/// </summary>
		/// <param name="xmlStatus">デバイスの状態</param>
		public void GetDeviceStatus(out string xmlStatus)
		{
			// Callers get an empty string when the instance does not implement the status
			// interface.
			xmlStatus = string.Empty;
			if (_controlIF is IUCControlDeviceStatus)
			{
				IUCControlDeviceStatus iucDeviceStatus = _controlIF as IUCControlDeviceStatus;
				if (null != iucDeviceStatus)
				{
					// The instance overwrites the empty default through the out parameter.
					iucDeviceStatus.GetDeviceStatus(out xmlStatus);
				}
			}
		}

		/// <summary> 
		/// コンフィグレーション情報設定
		/// </summary>
		/// <param name="xmlConfigSettings">送信データ</param>
		public void DownloadConfigSettings(string xmlConfigSettings)
		{
			// Settings are forwarded unchanged and silently ignored when there is no instance;
			// HasConfiguration is not updated here.
			if (_controlIF != null)
			{
				this._controlIF.DownloadConfigSettings(xmlConfigSettings);
			}
		}

		/// <summary>
		/// デバイスを開放する
		/// </summary>
		public void Dispose()
		{
			// Delegates built from the same target and method compare equal, so these new delegate
			// instances remove the ones added in the constructor.
			if (_controlIF is IUCControlIFBaseEvents)
			{
				IUCControlIFBaseEvents ifControl = _controlIF as IUCControlIFBaseEvents;
				if (null != ifControl)
				{
					ifControl.DeviceNotification -= new DeviceNotificationEventHandler(DeviceNotificationEH);
					ifControl.DriverRequest -= new DriverRequestEventHandler(DriverRequestEH);
					ifControl.LogError -= new LogErrorEventHandler(LogErrorEH);
				}
			}

			// Mirrors the constructor's subscriptions so no relay handler stays attached to the
			// instance.
			if (_controlIF is IUCControlBasicRunStatesEvents)
			{
				IUCControlBasicRunStatesEvents states = _controlIF as IUCControlBasicRunStatesEvents;
				if (null != states)
				{
					states.SetDeviceConnectionState -= new ConnectionStateEventHandler(SetDeviceConnectionStateEH);
					states.SetDeviceErrorState -= new ErrorStateEventHandler(SetDeviceErrorStateEH);
					states.SetDeviceReadyState -= new ReadyStateEventHandler(SetDeviceReadyStateEH);
					states.SetDeviceRunState -= new RunStateEventHandler(SetDeviceRunStateEH);
				}
			}

			// Handlers are detached before the instance is disposed. The field is not cleared, so
			// a second Dispose call disposes the instance again.
			if (_controlIF is System.IDisposable)
			{
				((System.IDisposable)_controlIF).Dispose();
			}
		}
	}

}
