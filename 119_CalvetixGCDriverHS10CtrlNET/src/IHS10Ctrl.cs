using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
	/// <summary>
	/// HS-10 Control Interface
	/// </summary>
	public interface IHS10Ctrl
		: IHS10CtrlConfig,
		  IHS10CtrlStatus,
		  IHS10CtrlConsumables,
		  IHS10CtrlHeater,
		  IHS10CtrlValve,
          IHS10SystemCheck
	{
		/// <summary>
		/// Get Serial No
		/// </summary>
		/// <param name="listSerialNo">Serial No</param>
		void GetDeviceList(out List<string> listSerialNo);

		/// <summary>
		/// HS-10 Connect
		/// </summary>
		/// <param name="serialNo">Serial No</param>
        /// <param name="demoConfig">装置構成</param>
		/// <returns>接続結果</returns>
        bool Connect(string serialNo, HS10DemoConfigData demoConfig);

		/// <summary>
        /// HS-10 Disconnect
		/// </summary>
		void Disconnect();

		/// <summary>
        /// HS-10 Connect Status
		/// </summary>
        /// <returns>HS-10 Connect Status</returns>
		bool IsConnect();


		/// <summary>
		/// Download Batch
		/// </summary>
		/// <param name="batchTable">HS10BatchTable Class</param>
		/// <returns>Batch Download Result</returns>
		bool DownloadBatch(HS10BatchTable batchTable);

		/// <summary>
		/// Start Batch
		/// </summary>
		/// <param name="startLineNo">Start Line No</param>
		void StartBatch(ushort startLineNo);

		/// <summary>
		/// Stop Batch
		/// </summary>
		/// <param name="option">Stop Option</param>
        void StopBatch(BatchStopOptions option);


		/// <summary>
		/// Download Method
		/// </summary>
        /// <param name="methodID">method id</param>
        /// <param name="preprocess">preprocess conditions</param>
        void DownloadMethod(ushort methodID, HS10BatchPreprocess preprocess);

		/// <summary>
		/// Batch Start Availability
		/// </summary>
        /// <returns>Batch Start Availability Result</returns>
        bool CanStartBatch();

		/// <summary>
		/// Batch Execute Status
		/// </summary>
        /// <returns>Batch Execute Status</returns>
        bool IsBatchRunning();

		/// <summary>
		/// Batch Stop Status
		/// </summary>
        /// <returns>Batch Stop Status</returns>
        bool IsBatchStopping();

		/// <summary>
		/// Batch Abort Status
		/// </summary>
		/// <returns>Batch Abort Status</returns>
		bool IsBatchAborting();


		/// <summary>
		/// Rotate Vial Tray
		/// </summary>
        void RotateVialTray();

        /// <summary>
        /// Clear Error
        /// </summary>
        void ClearError();


        /// <summary>
        /// Batch Start event
        /// </summary>
        event EventHandler BatchStarted;

        /// <summary>
        /// Batch End event
        /// </summary>
        event EventHandler BatchFinished;

        /// <summary>
        /// disconnect event
        /// </summary>
        event EventHandler Disconnected;

		/// <summary>
		/// Sampling Log Created event
		/// </summary>
		event SamplingLogCreatedEventHandler SamplingLogCreated;

		/// <summary>
		/// Error Occurred event
		/// </summary>
		event RaiseErrorEventHandler ErrorOccurred;

		/// <summary>
		/// Description of Checking power plug
		/// </summary>
		event EventHandler CheckPowerPlug;

		/// <summary>
		/// Description of Reading barcode
		/// </summary>
		event EventHandler ReadBarcode;

		/// <summary>
		/// Description of System Status Changed
		/// </summary>
		event SystemStatusChangedEventHandler SystemStatusChanged;

        /// <summary>
        /// Sampling Log Injected
        /// </summary>
        event SamplingLogInjectedEventHandler SamplingLogInjected;

        /// <summary>
        /// Demo Mode judged
        /// </summary>
        /// <returns>Is Demo Mode</returns>
        bool IsDemoMode();
	}
}
