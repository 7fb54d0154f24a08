using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Calvetix.GCDriver;

namespace Calvetix.GCDriver.PluginSupportIF
{
	#region "Enumerations"

	/// <summary>
	/// GC module line definitions.
	/// </summary>
	public enum EGCModuleLine
	{
		Line1 = 0,
		Line2 = 1,
		Shared = 2
	}
	#endregion

	#region "Base intarface"

	/// <summary>
	/// GC system-dependent process and configuration base interface.
	/// </summary>
	public interface IGCProcessIF
	{
		void SetConfigSettings(String xmlConfigSettings);
	}

	#endregion

	#region "System control interface"
	#region "Determination of start condition of full sequence analysis"

	/// <summary>
	/// Interface for determining whether the start condition is satisfied for a full sequence analysis.
	/// </summary>
	public interface IGCControlFullSequence
	{
		/// <summary>
		/// Time in seconds the caller may wait for IsReadyToStartFullSequence to return true.
		/// </summary>
		int WaitStartTimeoutSec { get; }
		bool IsReadyToStartFullSequence();
	}
	#endregion
	#region "Determining system state of disconnection

	/// <summary>
	/// Determining whether the GC system is in a state in which you can safely disconnect.
	/// </summary>
	public interface IGCControlWait
	{
		bool IsReadyToDisconnect();
	}
	#endregion
	#endregion

	#region "Method parameters check interface"

	/// <summary>
	/// GC method parameter check interface.
	/// </summary>
	public interface IGCProcessIFValidate : IGCProcessIF
	{
		/// <summary>
		/// Settings must be passed in before ValidateMethod checks them.
		/// </summary>
		void SetMethodSettings(String xmlMethodSettings);
		/// <summary>
		/// Each entry describes one invalid parameter; an empty list means no problem was found.
		/// </summary>
		List<InvalidParameterInfo> ValidateMethod();
	}
	#endregion

	#region "Gas flow calculation interface"

	/// <summary>
	/// GC method gas flow adjustment interface.
	/// </summary>
	public interface IGCProccessIFGasFlowCalc : IGCProcessIF
	{
		/// <summary>
		/// Takes method settings as XML and returns the adjusted settings as a new string.
		/// </summary>
		String CreateGasFlowAdjusted(String xmlMethodSettings);
	}
	#endregion

	#region "GUI Support interface"

	#region "Device UI name acquisition interface"
	/// <summary>
	/// GC system - dependent settings received method UI display name.
	/// </summary>
	public interface IGCMethodUIDisplayName
	{
		void SetNameSettings(GCModuleDisplayNameSettings settings);
	}

	#endregion
	#endregion

	#region "GC configuration setting reference interface"

	#region "GC configuration setting reference interface(base interface)"
	/// <summary>
	/// GC system-dependent configuration base interface.
	/// </summary>
	public interface IGCConfigIF
	{
		void SetConfigSettings(String xmlConfigSettings);
	}

	#endregion


	#region "GC configuration setting reference interface(Unit/Component configuration acquisition)"

	#region "Module Information Class"
	/// <summary>
	/// Module configuration information class.
	/// </summary>
	public class GCModuleInfo
	{
		/// <summary>
		/// Left as Shared only until the constructor sets it; the Line property decides what
		/// callers see.
		/// </summary>
		private readonly EGCModuleLine _line = EGCModuleLine.Shared;
		private readonly String _logicalDevcieID = String.Empty;
		private String _unitTypeID = String.Empty;
		private readonly String _unitName = String.Empty;
		private List<String> _chromSignalIDs = new List<string>();
		private List<String> _auxSignalIDs = new List<string>();
		private bool _isMain;
		private bool _isSampler;
		private bool _isDetector;
		/// <summary>
		/// Module configuration information class.
		/// </summary>
		/// <param name="isMain">TRUE:Main, FALSE:Non Main</param>
		/// <param name="isSampler">TRUE:Sampler, FALSE:Non Sampler</param>
		/// <param name="isDetector">TRUE:Detector, FALSE:Non Detector</param>
		public GCModuleInfo(EGCModuleLine line, String logicalDevcieID, String unitTypeID, String unitName, bool isMain, bool isSampler, bool isDetector, List<String> chromSignalIDs, List<String> auxSignalIDs)
		{
			_line = line;
			_logicalDevcieID = logicalDevcieID;
			_unitTypeID = unitTypeID;
			_unitName = unitName;
			_isMain = isMain;
			_isSampler = isSampler;
			_isDetector = isDetector;
			// AddRange copies the caller's entries, so later changes to the passed list do not
			// reach this object; a null list throws here.
			_chromSignalIDs.AddRange(chromSignalIDs);
			_auxSignalIDs.AddRange(auxSignalIDs);
		}
		public EGCModuleLine Line
		{
			get
			{
				// A main module always reports Shared, whatever line was passed to the
				// constructor.
				if(_isMain)
				{
					return EGCModuleLine.Shared;
				}
				return _line;
			}
		}
		public String LogicalDeviceID { get { return _logicalDevcieID; } }
		public String UnitTypeID { get { return _unitTypeID; } }
		public String UnitName { get { return _unitName; } }
		public bool IsMain { get { return _isMain; } }
		public bool IsSampler { get { return _isSampler; } }
		public bool IsDetector { get { return _isDetector; } }
		public List<String> ChromSignalIDs
		{
			get
			{
				// Returns a fresh copy on every call, so callers cannot change the stored list;
				// the null check covers nothing the constructor leaves, since the field is always
				// initialized.
				var retval = new List<String>();
				if (_chromSignalIDs != null)
				{
					retval.AddRange(_chromSignalIDs);
				}
				return retval;
			}
		}
		public List<String> AUXSignalIDs
		{
			get
			{
				var retval = new List<String>();
				if (_auxSignalIDs != null)
				{
					retval.AddRange(_auxSignalIDs);
				}
				return retval;
			}
		}
	}

	#endregion

	/// <summary>
	/// GC configuration setting reference interface
	/// "Acquisition of device configuration"
	/// </summary>
	public interface IGCConfigIFModules : IGCConfigIF
	{
		/// <summary>
		/// Each entry describes one module, with its line, role flags and signal IDs.
		/// </summary>
		List<GCModuleInfo> GetModulesInfo();
		int GetPressureUnitDigits();
	}
	#endregion

	#region "GC configuration setting reference interface(Configuration for display of injector settings)"

	#region "Injector Position Information Class"

	public class GCInjectorPositionInfo
	{
		/// <summary>
		/// The constructor always overwrites these defaults, so they only hold until it runs; max
		/// defaults to 32767.
		/// </summary>
		private int _maxPos = System.Convert.ToInt32(Int16.MaxValue);
		private int _minPos = 0;
		private int _defaultPos = 0;
		/// <summary>
		/// Arguments are stored as given, with no check that min is at most max or that the default
		/// lies between them.
		/// </summary>
		public GCInjectorPositionInfo(int min, int max, int defaultPos)
		{
			this._maxPos = max;
			this._minPos = min;
			this._defaultPos = defaultPos;
		}
		public int MaxPosition { get { return _maxPos; } }
		public int MinPosition { get { return _minPos; } }
		public int DefaultPosition { get { return _defaultPos; } }
	}
	#endregion

	#region "Injector volume information class"

	/// <summary>
	/// Injector volume information.
	/// </summary>
	public class GCInjectorVolumeInfo
	{
		private double _volumeMax = 0.0;
		private double _volumeMin = 0.0;
		private double _defaultVolume = 0.0;
		private int _decimalPlaces = 1;
		private String _volumeUnit = String.Empty;
		/// <summary>
		/// Stored as given; nothing checks the range, the default volume or that decimalPlaces is
		/// not negative.
		/// </summary>
		public GCInjectorVolumeInfo(double min, double max, double defaultVolume, int decimalPlaces, String unit)
		{
			this._volumeMin = min;
			this._volumeMax = max;
			this._defaultVolume = defaultVolume;
			this._decimalPlaces = decimalPlaces;
			this._volumeUnit = unit;
		}
		public double MaxVolume { get { return _volumeMax; } }
		public double MinVolume { get { return _volumeMin; } }
		public double DefaultVolume { get { return _defaultVolume; } }
		public String Unit { get { return _volumeUnit; } }
		public int DecimalPlaces { get { return _decimalPlaces; } }
	}
	#endregion

	#region "Injector Information Class"

	/// <summary>
	/// Specification of the injector setting target line and the settable parameter / parameter range.
	/// </summary>
	public class GCInjectorInfo
	{
		private readonly EGCModuleLine _line;
		private readonly String _injectorTypeID = String.Empty;
		private readonly GCInjectorPositionInfo _position;
		private readonly GCInjectorVolumeInfo _volume;
		/// <summary>
		/// Position and volume are kept by reference and may be null.
		/// </summary>
		public GCInjectorInfo(EGCModuleLine line, String injectorTypeID, GCInjectorPositionInfo position, GCInjectorVolumeInfo volume)
		{
			this._line = line;
			this._injectorTypeID = injectorTypeID;
			this._position = position;
			this._volume = volume;
		}
		public EGCModuleLine Line { get { return _line; } }
		public String InjectorTypeID { get { return _injectorTypeID; } }
		public GCInjectorPositionInfo Position { get { return _position; } }
		public GCInjectorVolumeInfo Volume { get { return _volume; } }

	}
	#endregion

	/// <summary>
	/// GC configuration setting reference interface
	/// "Injector Specification"
	/// </summary>
	public interface IGCConfigIFInjector : IGCConfigIF
	{
		List<GCInjectorInfo> GetInjectorInfo();
	}
	#endregion

	#endregion

	#region "Public class"

	#region "Verification definition"

	/// <summary>
	/// Information about GC method validation definitions.
	/// </summary>
	public class InvalidParameterInfo
	{
		private String _parentID = String.Empty;
		private int _rowNo = -1;
		private String _id = String.Empty;
		private String _message = String.Empty;
		/// <summary>
		/// Method validation definition information.
		/// </summary>
		public InvalidParameterInfo(String id, String message)
		{
			_parentID = String.Empty;
			_rowNo = -1;
			_id = id;
			_message = message;
		}
		/// <summary>
		/// Method validation definition information.
		/// </summary>
		public InvalidParameterInfo(String parentID, int rowNo, String id, String message)
		{
			_parentID = parentID;
			_rowNo = rowNo;
			_id = id;
			_message = message;
		}

		/// <summary>
		/// Determine if this is an element of the define collection.
		/// </summary>
		public bool IsCollectionElement()
		{
			// A row number of zero or more marks an element of a collection; the two-argument
			// constructor stores -1, so such entries never count as collection elements.
			return (0 <= _rowNo);
		}

		public String ID { get { return _id; } }
		public String Message { get { return _message; } }

		/// <summary>
		/// Parent element ID.
		/// </summary>
		public String ParentID
		{
			get
			{
				// Outside a collection the parent ID is hidden and reads as empty, even if one was
				// stored.
				if(false == IsCollectionElement())
				{
					return String.Empty;
				}
				return _parentID;
			}
		}

		/// <summary>
		/// Number of lines (0-based).
		/// </summary>
		public int RowNo
		{
			get
			{
				// Outside a collection this reports 0, the same as the first row, so check
				// IsCollectionElement before trusting RowNo.
				if(false == IsCollectionElement())
				{
					return 0;
				}
				return _rowNo;
			}
		}
	}
	#endregion
	#region "Unit display name settings"
	public class GCModuleDisplayNameSettings
	{
		private Dictionary<String, String>
			_logicalDeviceIDNameTable = new Dictionary<string, string>();

		public void Add(String logicalDeviceID, String displayName)
		{
			// A repeated logical device ID replaces the earlier display name instead of throwing,
			// so the last Add wins.
			if (_logicalDeviceIDNameTable.ContainsKey(logicalDeviceID))
			{
				_logicalDeviceIDNameTable[logicalDeviceID] = displayName;
				return;
			}
			_logicalDeviceIDNameTable.Add(logicalDeviceID, displayName);
			return;
		}

		public String GetDisplayName(String logicalDeviceID)
		{
			// An unknown ID gives an empty name rather than throwing; a null ID throws, as the
			// dictionary rejects null keys.
			if (false == _logicalDeviceIDNameTable.ContainsKey(logicalDeviceID))
			{
				return String.Empty;
			}
			return _logicalDeviceIDNameTable[logicalDeviceID];
		}

		public List<String> GetLogicalDeviceIDs()
		{
			// Returns a snapshot of the keys, so adding names later does not change a list already
			// handed out.
			return _logicalDeviceIDNameTable.Keys.ToList();
		}
	}

	#endregion
	#endregion
}
