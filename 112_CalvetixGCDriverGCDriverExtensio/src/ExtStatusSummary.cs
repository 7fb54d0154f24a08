using System;

namespace Calvetix.GCDriver.GCDriverExtension {
	/// <summary>
	/// Class for Driver and Extension status.<br>
	/// </summary>
	/// <remarks>
	/// Class for Driver and Extension status. Extension Status inside has status data
    /// <para>-Equal device id, status display string, status type and status display type.
    /// </para>
	/// </remarks>
	/// <since>Version 0.8 Is added by Extension</since>
	public class ExtStatusSummary : IExtensionStatusSummary {
		/// <summary>
		/// Status Summary.
		/// </summary>
		private EExtStatusTypeDisplay _statusDisplayType;
		/// <summary>
		/// All four fields are set only in the constructor, so a summary is immutable once built.
		/// </summary>
		private EExtStatusType _statusType;
		private string _deviceID = string.Empty;
		private string _statusDisplay = string.Empty;
		
		/// <summary>
		/// Constructor for ExtensionStatusSummary class.
		/// </summary>
		/// <param name="deviceID">Device ID.</param>
		/// <param name="statusDisplay">Status Display.</param>
		/// <param name="statusType">Status Type:Error, Warning or Ready.</param>
		/// <param name="statusDisplayType">Status Display Type.</param>
		public ExtStatusSummary(string deviceID, string statusDisplay, EExtStatusType statusType, EExtStatusTypeDisplay statusDisplayType) {
			// Values are stored as given; a null device ID or display string is returned unchanged
			// by the getters.
			this._deviceID = deviceID;
			this._statusDisplay = statusDisplay;
			this._statusDisplayType = statusDisplayType;
			this._statusType = statusType;
		}

		#region IStatusSummary メンバ
		/// <summary>
		/// Device ID.
		/// </summary>
		public string GetDeviceIdentificationDisplayString() {
			return this._deviceID;
		}
		/// <summary>
		/// Status Display String
		/// </summary>
		public string GetStatusString() {
			return this._statusDisplay;
		}
		/// <summary>
		/// Status Display Type
		/// </summary>
		public EExtStatusTypeDisplay GetStatusDisplayType() {
			return this._statusDisplayType;
		}
		/// <summary>
		/// Status Type:Error, Warning or Ready
		/// </summary>
		public EExtStatusType GetStatusType() {
			return this._statusType;
		}
		#endregion
	}
}
