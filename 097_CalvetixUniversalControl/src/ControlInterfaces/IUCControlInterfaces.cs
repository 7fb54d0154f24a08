using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.ControlInterfaces
{
	/// <summary>
	/// Carries two message texts so a handler can show one and log the other; the error code is the
	/// value to branch on, not either text.
	/// </summary>
	public delegate void LogErrorEventHandler(ELogErrorCodes errorCode, string errorMessage, string ENerrorMessage);
	public delegate void ReadyStateEventHandler(EDeviceReadyStates state);
	public delegate void RunStateEventHandler(EDeviceRunStates state);
	public delegate void StateInfoChangedEventHandler(IUCBasicStateInfos newStateInfos);

	/// <summary>
	/// Spectra come back per trace number, and the start offset comes from a separate call, so a
	/// caller that reads the data without the offset cannot place the first spectrum on the run
	/// time axis.
	/// </summary>
	public interface IUCControlUVSpectrumTraces : IUCControlIFBase, IUCControlIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets UV Spectrum run trace data and UV Spectrum run trace data info.</summary>
		void GetUVSpectrumRunTraceData(
			int traceNumber,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray)]  out IUCUVSpectra[] UVSpectraArray,
			out IUCUVSpectrumTraceDataInfo traceDataInfo);

		/// <summary>
		///   Gets UV Spectrum run trace time offset.</summary>
		void GetUVSpectrumRunTraceDataStartOffset(
			int traceNumber,
			out double offSetTime);
	}
}
