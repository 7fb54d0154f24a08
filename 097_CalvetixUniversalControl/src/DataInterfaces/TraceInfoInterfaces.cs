namespace Calvetix.UniversalControl.DataInterfaces
{
	/// <summary>
	///   This interface defines the monitor trace info.</summary>
	public interface IUCMonitorTraceInfo : IUCTraceInfoBase
	{
	}

	/// <summary>
	///   This interface defines the expected trace info.</summary>
	public interface IUCExpectedTraceInfo : IUCTraceInfoBase
	{
	}

	/// <summary>
	///   This interface defines the aux trace info.</summary>
	public interface IUCAuxTraceInfo : IUCTraceInfoBase
	{
	}

	/// <summary>
	///   Base of the monitoring spectra (UV, 3D).</summary>
	public interface IUCMonitoringSpectra
	{
	}

	/// <summary>
	///   The trace information a ChemStation port needs beside a trace info.</summary>
	public interface IUCChemStationTraceInfo
	{
	}
}
