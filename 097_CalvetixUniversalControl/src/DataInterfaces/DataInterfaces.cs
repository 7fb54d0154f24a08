using Calvetix.UniversalControl.Types;

namespace Calvetix.UniversalControl.DataInterfaces
{
	/// <summary>
	/// Read lets the caller only load the stored driver data; ReadWrite also lets it store the data
	/// back through the store event.
	/// </summary>
	public enum EDriverDataMode
	{
		Read = 0,
		ReadWrite = 1,
	}

	/// <summary>
	/// Sets how widely one stored driver data entry is shared: by every user and instrument, by one
	/// instrument, or by one user.
	/// </summary>
	public enum EDriverDataScope
	{
		Global = 0,
		InstrumentLocal = 1,
		UserLocal = 2,
	}

	/// <summary>
	/// Every driver request carries one of these results, so a caller must check it before trusting
	/// RequestValue; zero means success.
	/// </summary>
	public enum EDriverRequestReturnValue
	{
		eSuccess = 0,
		eNotSupported = 1,
		eCurrentlyNotAvailable = 2,
	}

	/// <summary>
	/// Tells whether a fluorescence spectrum was scanned over emission or excitation wavelengths,
	/// which decides how ComplementaryWavelength is read.
	/// </summary>
	public enum EFldSpectumType
	{
		Emission = 0,
		Excitation = 1,
	}

	/// <summary>
	/// The numbers are not consecutive and must keep their exact values, because spectra carry the
	/// status across the boundary as the raw number.
	/// </summary>
	public enum EPeakStatus
	{
		Inflection_point_upslope = 4,
		Inflection_point_downslope = 6,
		Begin_of_peak = 9,
		Top_of_peak = 10,
		Valley = 13,
		End_of_peak = 14,
		Unknown = 15,
		Force_baseline = 16,
		Periodic = 80,
		All_in_peak = 81,
	}

	/// <summary>
	/// Normal is zero, so a vial that was never given a status reads as normal rather than as
	/// success or failure.
	/// </summary>
	public enum ERCVialStatus
	{
		ASVialStatusNormal = 0,
		ASVialStatusSuccess = 1,
		ASVialStatusFail = 2,
	}
	/// <summary>
	///   This interface defines 3D monitor trace data info.</summary>
	public interface IUC3DSpectraMonitorTraceDataInfo : IUCMonitorTraceDataInfo
	{
		/// <value>
		///   Gets/sets the x axis title of the trace data.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the trace data.</value>
		double XAxisMult
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the z axis title of the trace data.</value>
		string ZAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the 3D monitor trace data type of the trace data.</value>
		E3DMonitorTraceDataType DataType
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the array of objects implementing the IUCValueAnnotationBase interface.</value>
		IUCValueAnnotationBase[] Annotations
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines 3D UV spectrum trace info.</summary>
	public interface IUC3DUVSpectrumTraceInfo : IUCUVSpectrumTraceInfo, IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets the slide axis title of the trace info.</value>
		string SliceAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the slide axis multiple of the trace info.</value>
		double SliceAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines 3D UV spectrum trace run info.</summary>
	public interface IUC3DUVSpectrumTraceRunInfo : IUCUVSpectrumTraceRunInfo, IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets the x axis title of the trace run info.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the trace run info.</value>
		double XAxisMult
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the slice axis title of the trace run info.</value>
		string SliceAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the slice axis multiple of the trace run info.</value>
		double SliceAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the aux trace data info.</summary>
	public interface IUCAuxTraceDataInfo
	{
		/// <value>
		///   Gets/sets a value indicating whether the trace data is at the end of the data.</value>
		/// <remarks>
		///   This is set to true when the trace data provider has no more trace data to provide.
		///   If the trace data provider returns with data whose zero element start time is
		///   not zero then EndofData will also have to be false.</remarks>
		bool EndOfData
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the aux trace run info.</summary>
	public interface IUCAuxTraceRunInfo : IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets a value indicating whether the trace run time should be extended to include retention time adjustments.</value>
		/// <remarks>
		///   Not all trace data types may use adjusted run times.
		///   An example where the run time should be adjusted is if the detector
		///   detects peaks, such as spectral peaks. In this case, since the retention
		///   time is not known in advance, the run time should be modified so that
		///   the trace will extend past the end of run to capture the last peak
		///   as it leaves the column.
		///   The Class designer has the responsibility to maintain the AdjustRunTime
		///   setting in the trame data type settings that is returned to the
		///   method control.  This can be done by setting AdjustRunTime to the
		///   value that it was ordinally initialized to by the method control.</remarks>
		bool AdjustRunTime
		{
			get;
			set;
		}

		/// <value>
		///   Gets the IUCTraceRunInfoScaling interface for aux trace data. There is a
		///   property to use when automatically setting the y axis scale range.</value>
		IUCTraceRunInfoScaling Scaling
		{
			get;
			set;
		}

		/// <value>
		///   Gets the information which specifies whether the device is configured to acquire
		///   data after the run.</value>
		IUCTraceRunInfoPostRunACQ PostRunACQ
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the basic states information info.</summary>
	public interface IUCBasicStateInfos
	{
		/// <value>
		///   Gets the not ready information.</value>
		string[] NotReadyInfo
		{
			get;
		}

		/// <value>
		///   Gets the error information.</value>
		string[] ErrorInfo
		{
			get;
		}

		/// <value>
		///   Gets the offline information.</value>
		string[] OfflineInfo
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the basic states info.</summary>
	public interface IUCBasicStates
	{
		/// <value>
		///   Gets the state of the device ready.</value>
		EDeviceReadyStates ReadyState
		{
			get;
		}

		/// <value>
		///   Gets the state of the device error.</value>
		EDeviceErrorStates ErrorState
		{
			get;
		}

		/// <value>
		///   Gets the state of the device connection.</value>
		EDeviceConnectionStates ConnectionState
		{
			get;
		}

		/// <value>
		///   Gets the state of the device run.</value>
		EDeviceRunStates RunState
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the chrom trace data info.</summary>
	public interface IUCChromTraceDataInfo
	{
		/// <value>
		///   Gets/sets a value indicating whether the trace data is at the end of the data.</value>
		/// <remarks>
		///   This is set to true when the trace data provider has no more trace data to provide.
		///   If the trace data provider returns with data whose zero element start time is
		///   not zero then EndofData will also have to be false.</remarks>
		bool EndOfData
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the chrom trace info.</summary>
	public interface IUCChromTraceInfo : IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets a value indicating whether the class wants multiple channels of information.</value>
		bool WantMultiChannnel
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether the trace is integrable.</value>
		bool IsIntegrable
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether the trace is sampled equidistant.</value>
		bool IsEquidistant
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the chrom trace run info.</summary>
	public interface IUCChromTraceRunInfo : IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets a bool value indicating whether the class should acquire the trace data.</value>
		bool Acquire
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether the trace is integrable.</value>
		bool IsIntegrable
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether the trace is sampled equidistant.</value>
		bool IsEquidistant
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the run delay time for the trace.</value>
		double RunDelayTime
		{
			get;
			set;
		}

		/// <value>
		///   Gets the information which specifies whether the device is configured to acquire
		///   data after the run.</value>
		IUCTraceRunInfoPostRunACQ PostRunACQ
		{
			get;
			set;
		}

		/// <value>
		///   Gets the chrom trace run info signal association.</value>
		IUCChromTraceRunInfoSignalAssociation SignalAssociation
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the chromtracerun info signal association.</summary>
	public interface IUCChromTraceRunInfoSignalAssociation
	{
		/// <value>
		///   Gets/sets the specific signal association.  This will be compared to the User/Process
		///   enumerated value of the channel when determining a trace is "Current".  It must
		///   exactly match the enumerated value defined above, as there is no provision made
		///   for the Association to be just part of a string.</value>
		int SignalAssociation
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the combined configuration module information.
	///   This information will be sent to the CCAdministrationLib to request proper
	///   licensing for all of the modules in the combined device</summary>
	public interface IUCCombinedConfigModuleInfo
	{
		/// <value>
		///   Gets/sets the module device ID.</value>
		string ModuleDeviceID
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the module configuration.</value>
		string ModuleConfiguration
		{
			get;
			set;
		}
	}
	/// <summary>
	///  Setting for MethodVolumeOption.</summary>
	public interface IUCConfigMethodVolumeOption : IUCConfigOptions
	{
		/// <summary>
		/// if true,the method volume option is valid.
		///</summary>
		bool MethodVolumeOption
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This is the information required for the options configuration of this class.</summary>
	/// <remarks>
	/// The settings on the options configuration dialog box are applied in
	/// the IUCGenericItemStatus.SetDeviceStatus method of the unified control
	/// item and the IUCProcessIFStatus.SetDeviceStatus method of the process control item.</remarks>
	public interface IUCConfigOptions
	{
		/// <value>
		///  Gets/sets a unique value which identifies how this class or combined set of classes 
		///  should be stored in a system's persistence manager.</value>
		string UniqueStorageName
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating the class label for UI display.</value>
		string TabLabel
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating the mutual auto sampler tray label.</value>
		string ASTrayLabel
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether the class manages fraction collection.</value>
		bool WantFractionCollection
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether the class has a special UI to manage pre/post sequence
		///  phases.</value>
		bool WantPrePostSequencePhases
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether the class has a special UI to download tabs.</value>
		bool WantDownloadTabSupport
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether to upload method support.</value>
		bool WantUploadMethodSupport
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether to hide expected trace graph.</value>
		bool HideExpectedTraceGraph
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether system suitability is enabled.</value>
		bool EnableSystemSuitability
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether sec is enabled.</value>
		bool EnableSEC
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether pda is enabled.</value>
		bool EnablePDA
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether to enable system check.</value>
		bool EnableSystemCheck
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether to enable baseline check.</value>
		bool EnableBaselineCheck
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating whether sample identification is enabled.</value>
		bool SampleIdentification
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value identifying the device serial number.</value>
		string SerialNumber
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value identifying the device firmware revision.</value>
		string FirmwareRevision
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value identifying the module id.</value>
		string ModuleID
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Setting for pretreatment option.</summary>
	public interface IUCConfigPretreatmentOption : IUCConfigOptions
	{
		/// <value>
		///  Gets a value indicating whether to enable pretreatment.</value>
		bool EnablePretreatment
		{
			get;
		}
	}
	/// <summary>
	/// Setting for tray UI option.</summary>
	public interface IUCConfigTrayUIOption : IUCConfigOptions
	{
		/// <value>
		///  Gets a value indicating whether to enable tray UI.</value>
		bool EnableTrayUI
		{
			get;
		}
	}
	/// <summary>
	///   Describes the connection type.</summary>
	public interface IUCConnectionInfo
	{
		/// <value>
		///   Gets/sets the connection address.</value>
		string Address
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the sub-address of the connection.</value>
		string SubAddress
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the details of the connection.</value>
		string Details
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the type of the connection, possible values are: USB, SERIAL or ETHERNET</value>
		string Type
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a boolean value indicating whether the gpib port of the pump is shared
		///   with autosampler. Set it true to enable autosampler control of the gpib port, false it false.</value>
		bool SharedPort
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the download information.
	///   This information is to be populated by the AutoSampler to convey to the control
	///   software the information related to the Download ability of the control software
	///   This is useful as download can be from manual tray slot or from the SIL or
	///   it may not even be possible.</summary>
	public interface IUCDownloadInfo : IUCIFBase
	{
		/// <value>
		///   Gets a value indicating whether this device supports only download.</value>
		/// <remarks>
		///   This tells the control that the instrument does not support any more injections after
		///   the download. This is very useful for instruments connecting via serial ports, for example.</remarks>
		bool DownloadOnly
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the injection location, through which this device downloads the method and starts.
		///   This property provides input to the control application on where the download can come
		///   from; whether it can be done via sil or via manual tray slot.</value>
		string InjectionLocation
		{
			get;
			set;
		}
	}
	/// <summary>
	///  This interface defines the driver data.</summary>
	public interface IUCDriverData
	{
		/// <value>
		///  Gets/sets the driver data.</value>
		string DriverData
		{
			get;
			set;
		}
	}
	/// <summary>
	///  This interface defines the driver data options.</summary>
	public interface IUCDriverDataOptions
	{
		/// <value>
		///  Gets the mode.</value>
		EDriverDataMode Mode
		{
			get;
		}

		/// <value>
		///  Gets scope.</value>
		EDriverDataScope Scope
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the internally handled driver request.</summary>
	public interface IUCDriverRequest
	{
		/// <value>
		///   Gets/sets the ID of the driver request item.</value>
		string Identifier
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the return value of the driver request item.</value>
		EDriverRequestReturnValue ReturnValue
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Identifier decides which request is meant; RequestValue counts only when ReturnValue is
	/// eSuccess.
	/// </summary>
	public interface IUCDriverRequestBoolean : IUCDriverRequest
	{
		/// <value>
		///   Gets/sets the RequestValue of the driver request item.</value>
		bool RequestValue
		{
			get;
			set;
		}
	}

	public interface IUCDriverRequestDouble : IUCDriverRequest
	{
		/// <value>
		///   Gets/sets the RequestValue of the driver request item.</value>
		double RequestValue
		{
			get;
			set;
		}
	}

	public interface IUCDriverRequestInt32 : IUCDriverRequest
	{
		/// <value>
		///   Gets/sets the RequestValue of the driver request item.</value>
		int RequestValue
		{
			get;
			set;
		}
	}

	public interface IUCDriverRequestString : IUCDriverRequest
	{
		/// <value>
		///   Gets/sets RequestValue of driver request item.</value>
		string RequestValue
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This interface defines the modes used to initialize a device.
	///</summary>
	public interface IUCInitializeDeviceFlags
	{
		/// <value>
		///   True indicates that a preview is being performed.  In this case no physical device should be initialized</value>
		/// <remarks>
		///   This is for devices that directly interact with hardware.  Generally this would simply mean not communicating
		///   with the instrument hardware.  If the driver initializes the instrument and does not provide a preview, it
		///   should shutdown the instrument with the Shutdown mode in order to prevent harm to the sample or instrument.
		/// </remarks>
		bool Preview
		{
			get;
			set;
		}

		/// <value>
		///   Signals the device is initializing only for shutdown</value>
		bool Shutdown
		{
			get;
			set;
		}

		/// <value>
		///   Signals the device should perform a baseline check</value>
		bool BaselineCheck
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the injection location type.</summary>
	public interface IUCInjectLocationType
	{
		/// <value>
		///   Gets/sets the name given to an injector that will collect all of the possible
		///   injection volumes for this injection location.</value>
		/// <remarks>
		///   This will be used in the preparation of the downlod method to identify
		///   the injector to obtain the injection volume from, if the same injector
		///   exists at multiple injection location types</remarks>
		string AllInjectorsName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the array of injector description.
		///   This contains the names of each injector, if there is more than one injector
		///   at this injection location type.</value>
		IUCInjectorDescription[] InjectorDescriptions
		{
			get;
			set;
		}
		/// <value>
		///   Gets/sets the name of this injection location.
		///   This should match the injection location name in the MM.</value>
		string Name
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating if the instrument offers Multi Inject capabilities 
		///   when using this injection location.</value>
		bool MultiInjectSupport
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the identification of the injection location type.</value>
		string LocationID
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This classes returns information about supported injection locations.</summary>
	public interface IUCInjectionInfo
	{
		/// <value>
		///   Gets/sets the information about supported injectors.</value>
		IUCInjectorType[] Injectors
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This class is used to communicate injection profile information.
	///</summary>
	public interface IUCInjectionType
	{
		/// <value>
		///   Gets/sets the injection vial that could contain a description of the vial instead of the vial position.
		///   If the device does not support vial descriptions, then this will just contain the position of the vial</value>
		string InjectionVial
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the injection volume to use.</value>
		double InjectionVolume
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a bool that indicates whether or not this
		///   device has an injection volume profile that needs to be set</value>
		bool VolumeSpecified
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the sample id.</value>
		string SampleID
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether to validate the SampleGroupID.</value>
		string OnSampleIDMismatch
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This class is used to communicate injection name information.
	///</summary>
	public interface IUCInjectionTypeSampleName : IUCInjectionType
	{
		/// <value>
		///   Gets/sets the injection sample name.</value>
		/// <remarks>
		///   If the device does not support SampleName, then this will always be an empty string.</remarks>
		string SampleName
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the injection volume entry.</summary>
	public interface IUCInjectionVolumeEntry
	{
		/// <value>
		///   Gets/sets the current injection volume.</value>
		double InjectionVolume
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the vial volume description for UI display.</value>
		/// <remarks>
		///   This is the additional description that will be shown on the UI in addition to the
		///   vial volume, for example: the instrument part number</remarks>
		string DisplayVolume
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface describes a manual injector description.  The possible specializations are
	///   ID, Name and Icon</summary>
	public interface IUCInjectorDescription
	{
		/// <value>
		///   Gets/sets the ID for the injector description.</value>
		string ID
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the name for the injector description.</value>
		string Name
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the icon.</value>
		IUCInjectorDescriptionIcon Icon
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the injector description icon.</summary>
	public interface IUCInjectorDescriptionIcon
	{
		/// <value>
		///   Gets/sets the source.</value>
		string Source
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the index.</value>
		int Index
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the injector info.</summary>
	public interface IUCInjectorInfo
	{
		/// <value>
		///   Gets/sets the array of objects implementing the IUCInjectLocationType interface.</value>
		IUCInjectLocationType[] InjectLocation
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This class is used to communicate injector (a physical piece of hardware) type
	/// information, as well as injection details within the structure.
	///</summary>
	public interface IUCInjectorType
	{
		/// <value>
		///   Gets/sets the injector type id.</value>
		string InjectorTypeID
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the injection profile currently in use by this device.</value>
		IUCInjectionType Injection
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the injection profile that will be applied.</value>
		IUCInjectionType NextInjection
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This interface defines the mass spectrum data writer info</summary>
	public interface IUCMSDataWriterInfo
	{
		/// <value>
		///   Gets the identifier of the data writer.</value>
		string ID
		{
			get;
		}

		/// <value>
		///   Gets the initialization information of the data writer.</value>
		string InitializationInfo
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the mass spectrum trace run info.</summary>
	public interface IUCMSSpectrumTraceRunInfo : IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets a boolean value indicating whether the trace data should be acquired.</value>
		bool Acquire
		{
			get;
			set;
		}

		/// <value>
		///   Gets the information of the mass spectrum data writer.</value>
		IUCMSDataWriterInfo DataWriterInfo
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the mass spectrum acquisition information.</summary>
	public interface IUCMassSpecScan
	{
		/// <value>
		///   Gets the array of objects implementing the IUCMassSpecScanData interface.</value>
		IUCMassSpecScanData[] Data
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the mass spectrum acquisition data.
	///   The IUCMassSpecScanData interfaces are contained in the Data array property of
	///   the IUCMassSpecScan interface.</summary>
	public interface IUCMassSpecScanData
	{
		/// <value>
		///   Gets the identifier of the data writer.</value>
		string ID
		{
			get;
		}

		/// <value>
		///   Gets the information of the mass spectrum acquisition data.</value>
		string DataInfo
		{
			get;
		}

		/// <value>
		///   Gets the actual mass spectrum acquisition data.</value>
		byte[] Data
		{
			get;
		}
	}
	/// <summary>
	///  This interface defines monitor trace data info.</summary>
	public interface IUCMonitorTraceDataInfo
	{
		/// <value>
		///   Gets/sets a value indicating whether the trace data contains the start of the data.
		///   If this is false then the trace is said to be a data "slice" into the
		///   middle of the trace, and will only cover a certain time frame and set
		///   of data points, which will be subsequently handed to the trace data
		///   display class.</value>
		/// <remarks>
		///   If it is set to false then the StartIndex property must also be defined.</remarks>
		bool ContainsStart
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the index where the trace data starts.</value>
		int StartIndex
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether the trace data wants to reset the data.
		///   This is typically utilized when a trace data object is receiving
		///   more trace data and wants to discard the previously stored trace
		///   data.</value>
		bool ResetData
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the name of the trace.</value>
		string TraceName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis title of the trace data.</value>
		string YAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis multiple of the trace data.</value>
		double YAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines monitoring 3D UV spectra.</summary>
	public interface IUCMonitoring3DSpectra : IUCMonitoringSpectra
	{
		/// <value>
		///   Gets/sets the z value of the monitoring 3D UV spectra.</value>
		///<remarks>
		///   Used to avoid static interpolation.  For future use</remarks>
		double ZValue
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x values of the monitoring 3D UV spectra.</value>
		double[] XValues
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y values of the monitoring 3D UV spectra.</value>
		double[] YValues
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines monitoring UV spectra.</summary>
	public interface IUCMonitoringUVSpectra : IUCMonitoringSpectra
	{
		/// <value>
		///   Gets/sets the time of the monitoring UV spectra.</value>
		double Time
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength start of the monitoring UV spectra.</value>
		double SpectrumWavelengthStart
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength to of the monitoring UV spectra.</value>
		double SpectrumWavelengthTo
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength step of the monitoring UV spectra.</value>
		double SpectrumWavelengthStep
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the data stream of the monitoring UV spectra.</value>
		double[] DataStream
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines The 3D monitor trace info.</summary>
	public interface IUCSpectrum3DMonitorTraceInfo : IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets the x axis title of the trace info.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the trace info.</value>
		double XAxisMult
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the z axis title of the trace info.</value>
		string ZAxisTitle
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the base requirements a trace info needs for a trace definition.</summary>
	public interface IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets the name of the trace info.</value>
		string TraceName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the name of the detector in the trace info.</value>
		string DetectorName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis title of the trace info.</value>
		string YAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis multiple of the trace info.</value>
		double YAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the trace info extended.
	///   This interface extends the information included in the TraceInfoBase content to
	///   include signal information pertinent to the traces.</summary>
	public interface IUCTraceInfoEx
	{
		/// <value>
		///   Gets/sets the signal index.  This is a unique identifier within the device for any signal</value>
		int SignalIndex
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the signal identifier.  This identifies all unique signals from a specific type of device</value>
		string SignalID
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the short name of the device.  Identifies the specific type of device.</value>
		string DeviceShortName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the detector position identifier.</value>
		string DetectorPositionID
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the trace info base object to be passed back to the method control for
	///   the method control to use while calculating traces.</summary>
	public interface IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets the run time of the trace info.</value>
		double RunTime
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the sample frequency of the trace info.</value>
		double SampleFreq
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the name of the trace.</value>
		string TraceName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis title of the trace.</value>
		string YAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the y axis multiple of the trace.</value>
		double YAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the trace run info post run ACQ.</summary>
	public interface IUCTraceRunInfoPostRunACQ
	{
		/// <value>
		///   Gets/sets a value indicating whether the device is configured to acquire data
		///   after the run.</value>
		bool EnablePostRunACQ
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a value indicating whether all data should be cleared.
		///   Defaults to true.  This enables the ability to chain runs.</value>
		bool ClearData
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the trace run info scaling.</summary>
	public interface IUCTraceRunInfoScaling
	{
		/// <value>
		///   Gets/sets the Trace Scaling Type.</value>
		/// <remarks>
		///   This is type of method of method control scaling exposed by the driver/ devices.  By default this should be MaxMin.</remarks>
		int TraceScaleType
		{
			get;
			set;
		}

		/// <value>
		///   Gets/Sets TraceMinScaleRange, for driver/ device exposed scale type 
		///   Which allows the deriver/ device to set user selected Y-axis min scale value /user selected min
		///   value set by driver/ device in method control Y-Axis Min when scale type is DefaultMinMax.</value>
		/// <remarks>
		///   Ignored if TraceScaleType is set to MaxMin
		///   Assume Trace Min value when Range Value set to zero
		///   Should set to driver/ device default Y-axis min scale range, if driver/ device exposes auto scaling.</remarks>
		double TraceMinScaleRange
		{
			get;
			set;
		}

		/// <value>
		///   Gets/Sets TraceMaxScaleRange,  for driver/ device exposed scale type 
		///   Which allows the deriver/ device to set user selected Y-axis max scale value /user selected max
		///   value set by driver/ device in method control Y-Axis Max when scale type is DefaultMinMax.</value>
		/// <remarks>
		///   Ignored if TraceScaleType is set to MaxMin
		///   Assume Trace Max value when Range Value set to zero
		///   Should set to driver/ device default Y-axis  max scale range , if driver/ device exposes auto scaling.</remarks>
		double TraceMaxScaleRange
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectra.</summary>
	public interface IUCUVSpectra
	{
		/// <value>
		///   Gets/sets the milliseconds since start of run.</value>
		double MillisecondsSinceStartOfRun
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength start.</value>
		double SpectrumWavelengthStart
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength to.</value>
		double SpectrumWavelengthTo
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the spectrum wavelength step.</value>
		double SpectrumWavelengthStep
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the type of the peak status.</value>
		EPeakStatus PeakStatus
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the data stream.</value>
		double[] DataStream
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectra FLD.</summary>
	public interface IUCUVSpectraFLD : IUCUVSpectra
	{
		/// <value>
		///   Gets/sets the complementary wavelength.</value>
		double ComplementaryWavelength
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the milliseconds to acquire spectrum.</value>
		double MillisecondsToAcquireSpectrum
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the type of the FLD spectrum.</value>
		EFldSpectumType FldSpectumType
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectra monitor trace data info.</summary>
	public interface IUCUVSpectraMonitorTraceDataInfo : IUCMonitorTraceDataInfo
	{
		/// <value>
		///   Gets/sets the x axis title of the  monitoring UV spectra trace data.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the  monitoring UV spectra trace data.</value>
		double XAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectra VWD.</summary>
	public interface IUCUVSpectraVWD : IUCUVSpectra
	{
		/// <value>
		///   Gets/sets the exposure time.</value>
		double ExposureTime
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectrum monitor trace info.</summary>
	public interface IUCUVSpectrumMonitorTraceInfo : IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets the x axis title of the UV spectrum monitor trace info.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the UV spectrum monitor trace info.</value>
		double XAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectrum trace data info.</summary>
	public interface IUCUVSpectrumTraceDataInfo
	{
		/// <value>
		///   Gets/sets a value indicating whether the trace data is at the end of the data.</value>
		/// <remarks>
		///   This is set to true when the trace data provider has no more trace data
		///   to provide. If the trace data provider returns with data whose zero element
		///   start time is not zero then EndofData will also have to be false.</remarks>
		bool EndOfData
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectrum trace info.</summary>
	public interface IUCUVSpectrumTraceInfo : IUCTraceInfoBase
	{
		/// <value>
		///   Gets/sets the type of the UV spectrum trace info.</value>
		int Type
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis title of the UV spectrum trace info.</value>
		string XAxisTitle
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the x axis multiple of the UV spectrum trace info.</value>
		double XAxisMult
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the UV spectrum trace run info.</summary>
	public interface IUCUVSpectrumTraceRunInfo : IUCTraceRunInfoBase
	{
		/// <value>
		///   Gets/sets a bool value indicating whether the class should acquire the trace data.</value>
		bool Acquire
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the run delay time of the UV spectrum trace run info.</value>
		double RunDelayTime
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the wavelength from of the UV spectrum trace run info.</value>
		double FromWavelength
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the wavelength to of the UV spectrum trace run info.</value>
		double ToWavelength
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the step of the UV spectrum trace run info.</value>
		double Step
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets a boolean value indicating whether the device background spectrum is on.</value>
		bool EnabledBackgroundSpectrum
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the information of the device acquisition configuration after run completion.</value>
		IUCTraceRunInfoPostRunACQ PostRunACQ
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the information about which signal the trace is associated with.</value>
		IUCChromTraceRunInfoSignalAssociation SignalAssociation
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This interface defines the base annotation information.</summary>
	public interface IUCValueAnnotationBase
	{
		/// <value>
		///   Gets the x value</value>
		double XValue
		{
			get;
		}

		/// <value>
		///   Gets a value indicating whether this IUCValueAnnotation.XValue is specified.</value>
		bool XValueSpecified
		{
			get;
		}

		/// <value>
		///   Gets the y value.</value>
		double YValue
		{
			get;
		}

		/// <value>
		///   Gets a value indicating whether this IUCValueAnnotation.YValue is specified.</value>
		bool YValueSpecified
		{
			get;
		}
	}
	/// <summary>
	///   This interface defines the value annotation text for string based annotations.</summary>
	public interface IUCValueAnnotationText : IUCValueAnnotationBase
	{
		/// <value>
		///   Gets the annotation text</value>
		string Text
		{
			get;
		}
	}
	/// <summary>
	///   This class provides the device blinking information associated with a vial.</summary>
	public interface IUCVialBlinkingInfo
	{
		/// <value>
		///   Gets/sets the vial name.</value>
		string VialName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the blinking property. To determine if the class wants the vial image 
		///   associated with VialName to blink.</value>
		bool Blinking
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This class provides the device vial color information associated with a vial.</summary>
	public interface IUCVialColorInfo
	{
		/// <value>
		///   Gets/sets the vial name.</value>
		string VialName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the RGBColorRed property. This Property represent the value for the 
		///   Red color component in the RGB color space.</value>
		int RGBColorRed
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the RGBColorGreen property. This Property represent  the value for the 
		///   Green color component in the RGB color space.</value>
		int RGBColorGreen
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the RGBColorBlue  property. This Property represent  the value for the
		///   Blue color component in the RGB color space.</value>
		int RGBColorBlue
		{
			get;
			set;
		}
	}
	/// <summary>
	/// This interface defines all of the details that would be required to describe 
	/// a vial good enough to be implemented in an autosampler tray for the Tray vial control.
	///</summary>

	public interface IUCVialPositionEntry
	{
		/// <value>
		///  Gets/sets a value indicating the vial position</value>
		string VialPosition
		{
			get;
			set;
		}

		/// <value>
		///  Gets/sets a value indicating a possible vial description associated with the vial position</value>
		string Description
		{
			get;
			set;
		}
	}
	/// <summary>
	///   This class provides the device status information associated with a vial.</summary>
	public interface IUCVialStatusInfo
	{
		/// <value>
		///   Gets/sets the vial name.</value>
		string VialName
		{
			get;
			set;
		}

		/// <value>
		///   Gets/sets the status of the vial, such as success and fail.</value>
		ERCVialStatus VialStatus
		{
			get;
			set;
		}
	}
}
