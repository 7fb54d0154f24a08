using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS10Definitions;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    /// <summary>
    /// Status queries; the byte overload returns instrument status and batch status in a
    /// two-element array.
    /// </summary>
    public interface IHS10CtrlStatus
    {
		/// <summary>
        /// Get Instrument Status
		/// </summary>
		/// <param name="instStatusAndbatchStatusBytes">Instrument and Batch Status Byte Arrangement(Length 2) </param>
        void GetStatus(out byte[] instStatusAndbatchStatusBytes);

        /// <summary>
        /// Get HS-10 State
        /// </summary>
        /// <param name="status">HS-10 State</param>
        void GetStatus(out HS10Status status);

		/// <summary>
		/// Sampling Log Acquisition
		/// </summary>
		/// <param name="lineNo">Sample Number</param>
		/// <param name="samplingLog">Sampling Log</param>
        void GetSamplingLog(ushort lineNo, out HS10SamplingLog samplingLog);

		/// <summary>
		/// Sampling Log Acquisition
		/// </summary>
		/// <param name="listSamplingLog">Sampling Log List</param>
        void GetSamplingLog(out List<HS10SamplingLog> listSamplingLog);

		/// <summary>
		/// Get Sysem Status
		/// </summary>
		/// <param name="systemStatus">System Status</param>
		/// <param name="addInfo">Additional Information</param>
        void GetSystemStatus(out SystemStatusID systemStatus, out SystemStatusSubInfoID addInfo);

		/// <summary>
		/// Heater Status Acquisition
		/// </summary>
		/// <param name="state">Heat Control Status</param>
		void IsHeaterOn(out HeaterState state);
    }
}
