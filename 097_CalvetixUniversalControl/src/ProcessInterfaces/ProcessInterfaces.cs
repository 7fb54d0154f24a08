using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.ProcessInterfaces
{
	/// <summary>
	/// Ranks how far a method differs from the device and who must fix it, from consistent at zero
	/// to not resolvable at four.
	/// </summary>
	public enum EConsistentMethod
	{
		eConsistent = 0,
		eAutomaticallyResolveable = 1,
		eManualResolutionRequired = 2,
		eManualResolutionRecommended = 3,
		eNotResolvable = 4,
	}

	/// <summary>
	/// Same scale as EConsistentMethod, but applied to pretreatment settings.
	/// </summary>
	public enum EConsistentPretreat
	{
		eConsistent = 0,
		eAutomaticallyResolveable = 1,
		eManualResolutionRequired = 2,
		eManualResolutionRecommended = 3,
		eNotResolvable = 4,
	}
	/// <summary>
	///  This interface defines the device group runtime.</summary>
	public interface IUCProcessDeviceGroupRuntime : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///  Gets device group runtime.</summary>
		void GetDeviceRuntime(out double deviceRuntime, out string manufacturerDeviceGroupID);
		/// <summary>
		///  Sets device runtime.</summary>
		void SetDeviceRuntime(double deviceRuntime);
	}
	/// <summary>
	///  This interface defines ways to get and set driver item.</summary>
	public interface IUCProcessDriverItem : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///  Gets driver item.</summary>
		void GetDriverItem(string Identifier, out string DriverItem);
		/// <summary>
		///  Gets driver item.</summary>
		void GetDriverItemInt(string Identifier, out int DriverItem);
		/// <summary>
		///  Gets driver item.</summary>
		void GetDriverItemDouble(string Identifier, out double DriverItem);
		/// <summary>
		///  Sets driver item.</summary>
		void SetDriverItem(string Identifier, string DriverItem);
		/// <summary>
		///  Sets driver item.</summary>
		void SetDriverItemInt(string Identifier, int DriverItem);
		/// <summary>
		///  Sets driver item.</summary>
		void SetDriverItemDouble(string Identifier, double DriverItem);
	}
	/// <summary>
	///  This interface defines ways to get certain data related to the autosampler.</summary>
	public interface IUCProcessIFAutosampler : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets the default volume of the autosampler.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="volume">
		///   This is the injection volume. The volume default should always return a value for
		///   all locations, such as manual.</param>
		/// <param name="volumeUnits">
		///   This is the units of the injection volume that is returned.</param>
		void GetDefaultVolume(
			string injectorID,
			out double volume,
			out string volumeUnits );

		/// <summary>
		///  Validates the injection volume.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="vialVolume">
		///   The value of the proposed vial volume to validate.</param>
		/// <param name="vial">
		///   This is the vial.</param>
		/// <param name="error">
		///   if false then, error only appears as a tooltip.</param>
		bool ValidateInjectionVolume(string injectorID, double vialVolume, string vial, out string error);

		/// <summary>
		///   This function returned the text to be passed to the Tray Vial control.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="shortLabel">
		///   Very short label text to be displayed directly on the UI (optional, May be empty). </param>
		///  <param name="completeMessage">
		///   This is the text returned by the 'i' for more information. (required).</param>
		void GetValidVolumeDescription(
			string injectorID,
			out string shortLabel,
			out string completeMessage );

		/// <summary>
		///   Gets a default vial name that is valid for this autosampler.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="vial">
		///   This is the default valid vial in this autosampler.</param>
		void GetDefaultVial(
			string injectorID,
			out string vial );

		/// <summary>
		///   Determine if a vial name is valid.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="vial">
		///   This is the InjectionVial from the method or returned from GetDefaultInjectionVial
		///   or GetInjectionVial by the Method Control, or the new fraction collection start vial.</param>
		/// <param name="error">
		///   if false then, error only appears as a tooltip.</param>
		bool ValidateVial(
			string injectorID,
			string vial,
			out string error );

		/// <summary>
		///   Gets a vial name that is "IncrementBy" vials after the CurrentVial.
		///   For instance if CurrentVial is "1:A,1" and IncrementBy of 1 would return "1:A,2", but if 
		///   IncrementBy is 95 than it should return "1:B,11" for
		///   building the vials for each sample.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="currentVial">
		///   Current valid vial in the autosampler class.</param>
		/// <param name="incrementBy">
		///   Number of vials to increment by.</param>
		/// <param name="nextVial">
		///   New valid vial in the autosampler class.</param>
		bool IncrementVial( 
			string injectorID,
			string currentVial,
			int incrementBy,
			out string nextVial );

		/// <summary>
		///   This function returned the text to be passed to the Tray Vial control.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="shortLabel">
		///   Very short label text to be displayed directly on the UI (optional, IS, May be empty).</param>
		///  <param name="completeMessage">
		///   This is the text returned by the 'i' for more information. (required).</param>
		void GetValidVialDescription(
			string injectorID,
			out string shortLabel,
			out string completeMessage);
	}
	/// <summary>
	/// This interface defines the interface used to get the injection volumes for a given injector ID.</summary>
	public interface IUCProcessIFAutosamplerInjectionVolumes : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets the valid injection volumes</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="injectionVolumes">
		///   VialVolumes const std::vector<InjectionVolumeEntry> property of the class with the information about
		///   all of the possible injection volumes for this device.
		///   It is the responsibility of the caller to delete all of the individual vial volume members contained in the
		///   vector before destroying the vector, or this will create a memory leak within the driver.</param>
		void GetValidInjectionVolumes(
			string injectorID,
			out IUCInjectionVolumeEntry[] injectionVolumes);
	}
	/// <summary>
	/// This interface defines the interface that is used to get the tray and vial positions wth additional
	/// additional description strings.</summary>
	public interface IUCProcessIFAutosamplerVialPositions : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets the valid vial positions.</summary>
		/// <param name="injectorID">
		///   The ID of the injector in the case where the autosampler has more than one injector.
		///   If this is an empty string, the injector driver should use the default (likely master) injector.</param>
		/// <param name="vialPositions">
		///   VialNames const std::vector<VialPositionEntry> property of the class with the information about
		///   all of the possible vials for a manual injection for this device.
		///   It is the responsibility of the caller to delete all of the individual vial position members contained in the
		///   vector before destroying the vector, or this will create a memory leak within the driver.</param>
		void GetValidVialPositions(
			string injectorID,
			out IUCVialPositionEntry[] vialPositions);
	}
	/// <summary>
	///  This interface defines ways to to work with aux traces.</summary>
	public interface IUCProcessIFAuxTrace : IUCProcessIFMethod, IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets the aux trace run information.</summary>
		/// <param name="traceNumber">
		///  This is the data trace number.</param>
		/// <param name="traceRunInfo">
		///  This is the IUCTraceenRunInfo object that contains the current settings of the data trace.</param>
		void GetAuxTraceRunInfo(
			int traceNumber,
			out IUCAuxTraceRunInfo traceRunInfo);
	}
	/// <summary>
	///   This interface defines ways to get and set certain events and status of the "base" instrument.
	///   The methods contained with perform tasks and gets/sets summary values that are 
	///   "common" to all device that participate in an instrument.</summary>
	public interface IUCProcessIFBase : IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Provide the method control with the configuration options for calibration and
		///   report that it does has an online tab </summary>
		///   The library should store this XML and return this XML as requested in the 
		///   Get method
		/// <param name="xmlConfigSettings">
		///   Configuration Settings in an XML string, as specified by
		///   %(ProductInstallDir)%/SystemData/old_format_DeviceConfiguration.dtd</param>
		void SetConfigSettings(string xmlConfigSettings);

		/// <summary>
		///   returns false if the device can not exit at this time, true if the device can exit</summary>
		/// <param name="status">
		///   IF canExit returns false, then this string should be an XML string
		///   which matches what is returned by Status.GetDeviceStatus out argument
		///   with a new status element OkToExitMessages which
		///   contains a string to represent the reason the device can
		///   not close down.</param>
		/// <param name="whyNot">
		///   This string represents the reason the graph should not close down.</param> 
		bool IsOKToExit(string status, out string whyNot);

		/// <summary>
		///   Gets the device maximum run time in minutes.</summary>
		/// <returns>
		///   The device maximum run time.</returns>
		double GetDeviceMaximumRunTime();
	}
	/// <summary>
	///  This interface defines methods for handling the events that might be fired by the driver.</summary>
	public interface IUCProcessIFBaseEvents : IUCIFBase
	{
		/// <summary>
		///  This event is fired when a data item for the class is to be written to the LIMS repository.</summary>
		event LogEntryEventHandler LogEntry;

		/// <summary>
		///  This event is fired when the plug-ins wants to trigger a driver request item.</summary>
		/// <remarks>
		///   Plug-ins can determine if their interface responds to driver requests by returning true to a GetDriverItem call
		///   where the Identifier is GenericDeviceDevice.RequestURL</remarks>
		event DriverRequestEventHandler DriverRequest;
	}
	/// <summary>
	///   This interface defines the IUCProcessIFChromTrace interface.</summary>
	public interface IUCProcessIFChromTrace : IUCProcessIFMethod, IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Gets chrom trace run information.</summary>
		/// <param name="traceNumber">
		///   This is the data trace number.</param>
		/// <param name="traceRunInfo">
		///   This is the IUCTraceenRunInfo object
		///   that contains the current settings of the data trace.</param>
		void GetChromTraceRunInfo(
			int traceNumber,
			out IUCChromTraceRunInfo traceRunInfo);
	}
	///<summary>
	/// This interface defines a set of actions relates to general instrument commands that apply to the instrument
	/// as a whole, and the instrument ready state. There are also event notifications that the base instrument or
	/// control portion of the device broadcasts out via the events that the device driver consumes.
	/// These methods and events are considered "device independent" and are methods and event contents
	/// that are common to any device driver that is the developer creates.</summary>
	public interface IUCProcessIFControl : IUCProcessIFBase, IUCProcessIFBaseEvents, IUCProcessIFControlEvents, IUCIFBase
	{
		/// <summary>
		///  If the device driver supports the RequestResponse in IUCProcessIFControlEvents
		///  then it should call this call back method with a resulting response XML that was retured by RequestResponse.</summary>
		/// <param name="xmlResponse">
		///  XML response string</param>         
		void ReturnedRequestResponse(string xmlResponse);
		
		/// <summary>
		///  This call back method is used by the method control to set the device state
		///  where the state includes online, offline.</summary>
		/// <param name="xmlStatus">
		///  Device status as provided in XML</param>
		void SetDeviceStatus(string xmlStatus);
	}
	///<summary>
	///  This interface defines a set of events that the device driver can call on in order
	///  to drive user/operator actions, make decisions and otherwise interrogate the system
	///  regarding the context in which the instruemnt is being utilized.
	///  These events are considered "base instrument" level events that can be relayed by
	///  devices that do not strictly embody a control and user interface.</summary>
	public interface IUCProcessIFControlEvents : IUCIFBase
	{
		///<summary>
		///  This event is fired when the device driver wants to communicate a directive to the device through the control interface.</summary>
		event DirectControlEventHandler DirectControl;
		
		///<summary>
		/// This event fired when the device driver wants to query the method control for information.</summary>
		event RequestResponseEventHandler RequestResponse;
	}
	/// <summary>
	///   This interface defines the IUCProcessIFExpectedTrace interface.</summary>
	public interface IUCProcessIFExpectedTrace : IUCProcessIFMethod, IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///  Get expected trace data</summary>
		/// <param name="traceNumber">
		///  This is the trace number.</param>
		/// <param name="time">
		///  This is the array of real values of the time axis in ms.</param>
		/// <param name="data">
		///  This is the array of real values of the expected trace data.</param>
		bool GetExpectedTraceData(
			int traceNumber, 
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray)]out double[] time,
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray)]out double[] data
			);

		/// <summary>
		///  Get expected trace scaling</summary>
		/// <param name="traceNumber">
		///  This is the trace number. </param>
		/// <param name="scaleType">
		///  This is the type of method of method control scaling exposed by the driver/ devices.
		///  By default this should be MaxMin. </param>
		/// <param name="minScaleRange">
		///  This is the user selected Y-axis min scale value /user selected min
		///  value set by driver/ device in method control Y-Axis Min when scale type is
		///  DefaultMinMax. "Note: Ignored if TraceScaleType is set to MaxMin, Assume Trace Min value
		///  when Range Value set to zero, Should set to driver/ device default Y-axis min scale range, if driver/ device exposes auto scaling."</param>
		/// <param name="maxScaleRange">
		///  This is the user selected Y-axis max scale value /user selected max
		///  value set by driver/ device in method control Y-Axis Max when scale type is DefaultMinMax."Note: Ignored if
		///  TraceScaleType is set to MaxMin, Assume Trace Max value when Range Value set to zero,
		///  Should set to driver/ device default Y-axis <max scale range , if driver/ device exposes auto scaling."</param>
		void GetExpectedTraceScaling(
			int traceNumber,
			out int scaleType,
			out double minScaleRange,
			out double maxScaleRange); 
	}
	/// <summary>
	/// This interface defines the method for gettinf formatted method settings.</summary>
	public interface IUCProcessIFFormatMethodSettings : IUCProcessIFMethod,IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>Format the MethodSettings information.</summary>
		/// <remarks>
		///  Iternal use only</remarks>
		/// <returns>
		///  The formatted method settings.</returns>
		string FormatMethodSettings();
	}
	/// <summary>
	/// This interface defines the method for gettinf formatted method settings.</summary>
	public interface IUCProcessIFFormatMethodSettingsXML : IUCProcessIFMethod, IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		///   Format the MethodSettings information in xml.</summary>
		///   Internal use only
		/// <returns>
		///   The formatted method settings in xml.</returns>
		string FormatMethodSettingsXML();
	}
	/// <summary>
	/// This interface defines the methods for accessing the pretreatment information.</summary>
	public interface IUCProcessIFFormatPretreatSettings : IUCProcessIFPretreat, IUCProcessIFBase, IUCProcessIFBaseEvents, IUCIFBase
	{
		/// <summary>
		/// Format The pretreatment settings.</summary>
		///<remarks>
		/// Internal use only</remarks>
		string FormatPretreatSettings();
	}
}
