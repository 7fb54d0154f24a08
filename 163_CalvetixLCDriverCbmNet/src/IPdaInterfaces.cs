/*
 * Contracts for PDA connections and the data they deliver: time-stamped spectra, trace and monitor
 * buffers read through out parameters, converters from a spectrum to chromatogram values, and
 * monitor, system-check and instrument-info views. IPdaConnection is the base contract, which
 * ICalvetixPdaConnection and two model-specific interfaces extend, and an IPdaModule receives a
 * connection through SetPda. Buffers are set up and fetched by an integer index, with one Setup
 * method for each kind of Get method.
 */
using System;
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;


namespace Calvetix.LCDriver.CbmNet
{
	public delegate void PdaCommErrorEventHandler(int code);
	public delegate void PdaErrorEventHandler(int code, PdaErrorInfo error);

	/// <summary>
	/// One sample: an integer time paired with an array of doubles.
	/// </summary>
	public interface ISpectrumData
	{
		int Time { get; }
		double[] Data { get; }
	}

	public interface ISpectrumTraceDataBuffer
	{
		double WavelengthStart { get; }
		double WavelengthTo { get; }
		double WavelengthStep { get; }
		double StartOffset { get; }
		/// <summary>
		/// Results come back through out parameters, and endOfData is the only end marker this
		/// buffer reports.
		/// </summary>
		void GetTraceData(out List<ISpectrumData> data, out bool endOfData);
	}

	public interface ISpectrumMonitorTraceDataBuffer
	{
		double WavelengthStart { get; }
		double WavelengthTo { get; }
		double WavelengthStep { get; }

		/// <summary>
		/// Has no end flag; it returns containsStart and startIndex alongside the list, matching
		/// IMonitorTraceDataBuffer.GetTraceData.
		/// </summary>
		void GetTraceData(out List<ISpectrumData> data, out bool containsStart, out int startIndex);
	}

	public interface IPdaConnection : IDisposable
	{
		event PdaCommErrorEventHandler CommErrorEvent;
		event PdaErrorEventHandler ErrorEvent;

		event MonitorDataReceivedEventHandler MonitorDataReceived;
		event MethodDataReceivedEventHandler MethodDataReceived;
		bool Connected { get; }
		bool IsBusy { get; }
		bool IsReady { get; }
		bool IsError { get; }
		bool IsRunning { get; }
		bool IsWaitingStatus { get; }
		bool KeyLock { get; set; }
		bool SystemKeyLock { get; set; }
		bool SequenceRunning { get; set; }
		PdaInstInfo InstInfo { get; }
		IPdaInstInfoPC InstInfoPC { get; }
		string RomVersion { get; }
		PdaServerInfo ServerInfo { get; }
		PdaCellMemory CellInfo { get; }
		
		IPdaMonitorData Monitor { get; }
		int StopTime { get; set; }
		ICbmSystemCheck SystemCheck { get; }
		IPdaSystemCheckParameter ChkPar { get; }

		void SetMultiChromatogram(int index, IPdaMultiChromatogram chrom);
		ITraceDataBuffer GetDataBuffer(int index);
        ISpectrumTraceDataBuffer GetSpectrumDataBuffer(int index);
        IMonitorTraceDataBuffer GetMonitorDataBuffer(int index);
        ISpectrumMonitorTraceDataBuffer GetSpectrumMonitorDataBuffer(int index);
        void SetupBuffering(int index, bool bufUse, int smpRate, int endTime);
		/// <summary>
		/// wavelengthStep is an int here, while the buffers report WavelengthStep as a double.
		/// </summary>
		void SetupSpectrumBuffering(int index, bool bufUse, int smpRate, int endTime, double wavelengthStart, double wavelengthTo, int wavelengthStep);
		void SetupMonitorBuffering(int index, bool bfUse);
		void SetupSpectrumMonitorBuffering(int index, bool bufUse, double wavelengthStart, double wavelengthTo, int wavelengthStep);

		bool ClearError();
		bool SetLamp(int lamp);
		bool SetCellTemp(int cellTemp);
		bool ConnectInstrument();
		bool DisconnectInstrument();
		bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType);
		void CancelSystemCheck();
		SystemCheckResult GetSystemCheckResult();
		SystemCheckProgress GetSystemCheckProgress();

		void InitializeForRun();
		/// <summary>
		/// preview defaults to false, so Standby() with no argument is a valid call.
		/// </summary>
		void Standby(bool preview = false);
		void AcquisitionIsComplete();
		void AbortRun();
		void StartRun();

       /// <summary>
       /// Separate from StopTime above; each has its own setter.
       /// </summary>
       int CBMStopTime { get; set; }
	}

	public interface IPdaModule
	{
		void SetPda(IPdaConnection pda);

		string Address { get; }
		string SubAddress { get; }
		string ConnectionType { get; }
		bool DemoMode { get; }
		EnumPDAType Model { get; }
	}

	/// <summary>
	/// Adds Connect and Disconnect on top of the inherited ConnectInstrument and
	/// DisconnectInstrument, plus GetInfoFromDevice taking an address string.
	/// </summary>
	public interface ICalvetixPdaConnection : IPdaConnection, IDisposable
	{
		bool Connect();
		void Disconnect();
		bool GetInfoFromDevice(string address);
	}

	/// <summary>
	/// The M20A and BELRARO variants have the same shape and differ only in their status and method
	/// types; the method is available both as a property and through GetMethod.
	/// </summary>
	public interface IPdaConnection_M20A : IPdaConnection, IDisposable
	{
		PdaStatusPC_M20A Status { get; }
		PdaMethod_M20A Method { get; }
		PdaMethod_M20A GetMethod();
		void SetMethod(PdaMethod_M20A method);
	}

	public interface IPdaConnection_BELRARO : IPdaConnection, IDisposable
	{
		PdaStatusPC_BELRARO Status { get; }
		PdaMethod_BELRARO Method { get; }
		PdaMethod_BELRARO GetMethod();
		void SetMethod(PdaMethod_BELRARO method);
	}

	public interface IPDARegularSpectrum
	{
		void SetElementWavelengthTable(PdaEleToWaveTable table);
		void SetWavelengthRange(int wavelengthFrom, int wavelengthTo);
		double[] GetData(PdaSpectrum spectrum);
	}

	/// <summary>
	/// Unlike IPDARegularSpectrum, which turns a spectrum into an array, this reduces one spectrum
	/// to a single double; IPdaConnection.SetMultiChromatogram installs an instance per index.
	/// </summary>
	public interface IPdaMultiChromatogram
	{
		bool UseReference { get; }
		void SetElementWavelengthTable(PdaEleToWaveTable table);
		double GetData(PdaSpectrum spectrum);
	}

	public interface IPdaSpectrumMonitorData
	{
		double WavelengthStart { get; set; }
		double WavelengthTo { get; set; }
		double WavelengthStep { get; set; }
		double[] Data { get; set; }
	}

	/// <summary>
	/// Signal is read per channel number, while the reference and the lamp times are single values.
	/// </summary>
	public interface IPdaMonitorData
	{
		double Signal(int chNo);
		double Reference { get; }
		int D2LampOperatingTime { get; }
		int WLampOperatingTime { get; }
	}

	public interface IPdaInstInfoPC
	{
		string SerialNumber { get; }
	}

	public interface IPdaSystemCheckParameter
	{
		int D2LampChangeInterval { get; set; }
		int WLampChangeInterval { get; set; }
		int MinimumD2LampEnergy { get; set; }
		int MinimumWLampEnergy { get; set; }
	}
}
