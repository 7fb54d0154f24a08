/*
 * Keeps a table of logical device IDs, their owning module IDs and their display names, written to
 * and read from XML under one root element, and holds related configuration data for the GC2030
 * driver. LogicalIDNameTable is filled from default names for the modules, from a saved XML
 * element, or by Add. DeviceNameSettings edits one entry of such a table by logical ID, so edits
 * land in the table's LogicalIDName objects, which tables made by Extract also hold.
 * GCSignalSettings builds signal settings and, for auxiliary signals, names them from the table's
 * name for the owning module. GCModuleInfoList, PossibleInjectorIDTable and ConfiguredValidatorIF
 * collect per-interface data keyed by module ID and device order, and GCConfigDriverEntry reads
 * and writes the Driver element of a configuration.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.GCDriver.PluginSupportIF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
	/// <summary>
	/// 論理デバイスIDとその名前（インジェクションなどのモジュールのデバイス種別 + Ch番号と装置側に保持されている名前）のテーブル。
	/// </summary>
	public class LogicalIDNameTable
	{
        /// <summary>
        /// Element name of the table root. ToXElement writes it and UpdateByElement looks it up as
        /// a child of the passed element, so both sides agree. It is an instance field, reached
        /// only through an instance.
        /// </summary>
        public readonly string XML_ROOT_ID = "LIDNameTable";

        /// <summary>
        /// Entries stay in insertion order. Add does not check for duplicates, and lookups by
        /// logical ID stop at the first match.
        /// </summary>
        List<LogicalIDName> _nametable = new List<LogicalIDName>();

		/// <summary>
		/// 指定した論理IDに対応した名前を返します。
		/// </summary>
		/// <param name="logicalID"></param>
		/// <returns></returns>
		public string GetName(string logicalID)
		{
			// Finds the first entry whose logical ID equals the argument by ordinal string
			// comparison, so later duplicates are never seen.
			LogicalIDName hit = _nametable.FirstOrDefault(one => one.IsThis(logicalID));
			if (hit == null)
			{
				// An unknown ID yields an empty string rather than null, so CreateSignalName and
				// DeviceNameSettings.Name can use it directly; an aux signal then gets a name such
				// as "_Temp".
				return string.Empty;
			}

			return hit.GetName();
		}

		/// <summary>
		/// テーブルの内容をクリアします。
		/// </summary>
		public void Clear()
		{
			_nametable.Clear();
		}

		/// <summary>
		/// 論理IDと名前のペアを更新します。
		/// </summary>
		/// <param name="logicalID"></param>
		/// <param name="name"></param>
		public void UpdateName(string logicalID, string name)
		{
			LogicalIDName target = _nametable.FirstOrDefault(one => one.IsThis(logicalID));
			if (target == null)
			{
				// Only an existing entry is renamed; an unknown logical ID is ignored and no entry
				// is added.
				return;
			}

			// The entry object may also sit in a table made by Extract, so the rename shows in
			// both tables.
			target.UpdateDDKName(name);
			return;
		}

		/// <summary>
		/// 論理ＩＤとその名前（インジェクションなどのモジュールのデバイス種別 + Ch番号と装置側に保持されている名前）のペアを追加する。
		/// </summary>
		/// <param name="moduleID"></param>
		/// <param name="logicalID"></param>
		/// <param name="name"></param>
		public void Add(string moduleID, string logicalID, string name)
		{
			// A second Add for the same logical ID is stored, but GetName and UpdateName only ever
			// reach the first one.
			_nametable.Add(new LogicalIDName(moduleID, logicalID, name));
		}

		/// <summary>
		/// テーブルの内容をXMLエレメントに変換して返す。
		/// </summary>
		/// <returns></returns>
        public XElement ToXElement()
        {
			List<XElement> elements = new List<XElement>();
			// Each entry becomes one LIDName child with ModuleID, LogicalID and Name children, in
			// table order; an empty table gives an empty root element.
			_nametable.ForEach(one => elements.Add(one.ToXElement()));

			XElement root = new XElement(XML_ROOT_ID, elements.ToArray());
			return root;
        }

		/// <summary>
		/// パラメータで渡されたXMLエレメントに必要な定義がある場合、
		/// その内容でテーブルを初期化する。
		/// 定義がない場合、現在のテーブルの内容がクリアされる。
		/// </summary>
		/// <param name="parentOfTarget"></param>
		public void UpdateByElement(XElement parentOfTarget)
		{
			// The argument is the parent that contains the table root, not the root itself,
			// matching a parent to which ToXElement's result was added.
			XElement newtable = parentOfTarget.Element(XML_ROOT_ID);
			// The table is cleared first, so its contents are replaced by the entries in the XML.
			_nametable.Clear();
			if (newtable == null)
			{
				return;
			}
			// Only direct children named LIDName are read and others are skipped; a missing field
			// inside an entry leaves that field as an empty string.
			foreach (var one in newtable.Elements(LogicalIDName.XML_ID))
			{
				_nametable.Add(new LogicalIDName(one));
			}
		}

		/// <summary>
		/// 特定のコンフィグにのみ適用されるGCNameテーブルを作成する。
		/// </summary>
		/// <param name="moduleID"></param>
		/// <returns></returns>
		public LogicalIDNameTable Extract(string moduleID)
		{
			// ToList copies the list but not the entries, so the new table holds the same
			// LogicalIDName objects. Renaming through either table changes both, while Add or
			// Clear affects only the table it is called on.
			List<LogicalIDName> newone = _nametable.Where(one => one.IsThisModule(moduleID)).ToList();
			LogicalIDNameTable retvalue = new LogicalIDNameTable() { _nametable = newone };
			return retvalue;
		}

        internal GCModuleDisplayNameSettings CreateGCNameSettings()
        {
			GCModuleDisplayNameSettings setting = new GCModuleDisplayNameSettings();

			// Adds one pair per entry in table order, duplicate logical IDs included; what happens
			// with duplicates is up to GCModuleDisplayNameSettings.
			_nametable.ForEach(one => setting.Add(one.LogicalID, one.DDKName));

			return setting;
        }

		/// <summary>
		/// パラメータ引数に渡された情報をもとにNameTableをリセットします。
		/// </summary>
		/// <param name="moduleInfoList"></param>
		public void UpdateByModuleInfo(List<KeyValuePair<string, GCModuleInfo>> moduleInfoList)
		{
			List<GCModuleInfo> modulesInfo = new List<GCModuleInfo>();
			// Every module, main ones included, goes to DDKDefaultNames, so default names are
			// worked out against the full module set even though main modules get no entry below.
			moduleInfoList.ForEach(one => modulesInfo.Add(one.Value));

			List<LogicalIDName> newone = new List<LogicalIDName>();
			DDKDefaultNames defNames = new DDKDefaultNames(modulesInfo);
			foreach (var one in moduleInfoList)
			{
				//Mainの時は何もしない;
				if (one.Value.IsMain == true)
				{
					continue;
				}

				// Each non-main module gets its default name, and names set earlier by the user or
				// loaded from XML are dropped by the replacement below. The pair's key becomes the
				// entry's module ID, which is what Extract filters on.
				string defName = defNames.GetDefaultName(one.Value.LogicalDeviceID);
				newone.Add(new LogicalIDName(one.Key, one.Value.LogicalDeviceID, defName));
			}

			//置き換え実行
			_nametable.Clear();
			_nametable.AddRange(newone);
		}
	}

	/// <summary>
	/// 論理デバイスIDとその名前（インジェクションなどのモジュールのデバイス種別 + Ch番号と装置側に保持されている名前）のペアを格納するクラス。
	/// </summary>
	class LogicalIDName
	{
		/// <summary>
		/// Element name of one entry; LogicalIDNameTable.UpdateByElement uses it to pick entries
		/// from the table root.
		/// </summary>
		public static readonly string XML_ID = "LIDName";

		static readonly string XML_MODULE_ID = "ModuleID";
		static readonly string XML_LOGICAL_ID = "LogicalID";
		static readonly string XML_NAME_ID = "Name";

		/// <summary>
		/// Fields start empty, so an entry built from XML with missing children still holds
		/// non-null values.
		/// </summary>
		string _moduleID = string.Empty;
		string _logicalID = string.Empty;
		string _ddkName = string.Empty;

		internal LogicalIDName(string moduleID, string logicalID, string ddkName)
		{
			_moduleID = moduleID;
			_logicalID = logicalID;
			_ddkName = ddkName;
		}

		internal bool IsThis(string logicalID)
		{
			return (_logicalID == logicalID);
		}

		internal bool IsThisModule(string moduleID)
		{
			return (_moduleID == moduleID);
		}

		internal void UpdateDDKName(string ddkName)
		{
			_ddkName = ddkName;
		}

		internal string GetName()
		{
			return _ddkName;
		}

		internal string LogicalID
		{
			get { return _logicalID; }
		}

		internal string DDKName
		{
			get { return _ddkName; }
		}

		#region XmlSerializable

		/// <summary>
		/// XElementからの生成を支援。
		/// </summary>
		/// <param name="element"></param>
		internal LogicalIDName(XElement element)
		{
			// Each child is optional; a missing one keeps the field's empty default instead of
			// failing.
			var mid = element.Element(XML_MODULE_ID);
			if (mid != null)
			{
				_moduleID = mid.Value;
			}

			var lid = element.Element(XML_LOGICAL_ID);
			if (lid != null)
			{
				_logicalID = lid.Value;
			}

			var dname = element.Element(XML_NAME_ID);
			if (dname != null)
			{
				_ddkName = dname.Value;
			}
		}

		/// <summary>
		/// XElement直列化を支援。
		/// 使用する際に、<see cref="XML_ID"/>で指定されたエレメント名を持ったXElementが返される。
		/// </summary>
		internal XElement ToXElement()
		{
			XElement mmidElement = new XElement(XML_MODULE_ID, _moduleID);
			XElement logIDElement = new XElement(XML_LOGICAL_ID, _logicalID);
			XElement ddkNameElement = new XElement(XML_NAME_ID, _ddkName);

			// All three children are written, even when empty, so the XML constructor can read
			// every field back.
			XElement myself = new XElement(XML_ID, mmidElement, logIDElement, ddkNameElement);
			return myself;
		}

		#endregion
	}

	class GCModuleInfoList
	{
		/// <summary>
		/// Holds one pair per module info, not per interface: an interface reporting three modules
		/// adds three pairs with equal IDs.
		/// </summary>
		List<KeyValuePair<UCIFUniqueID, GCModuleInfo>> _infoList = new List<KeyValuePair<UCIFUniqueID, GCModuleInfo>>();

		internal GCModuleInfoList(List<ConfiguredUCIF<Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase>> configuredConfigIfs)
		{
			foreach (var one in configuredConfigIfs)
			{
				// Interfaces that do not implement IGCConfigIFModules add nothing.
				var tracer = one.UCIF as IGCConfigIFModules;
				if (tracer == null)
				{
					continue;
				}

				List<GCModuleInfo> modulesInfo = tracer.GetModulesInfo();
				foreach (var oneinfo in modulesInfo)
				{
					// The ID comes from the configured interface's module ID and device order, so
					// every module of that interface shares it.
					UCIFUniqueID id = new UCIFUniqueID(one.ModuleID, one.DeviceOrder);
					_infoList.Add(new KeyValuePair<UCIFUniqueID, GCModuleInfo>(id, oneinfo));
				}
			}
		}

		internal List<KeyValuePair<UCIFUniqueID, GCModuleInfo>> GetList()
		{
			// Returns a new list, so callers can add or remove pairs without changing this object;
			// the GCModuleInfo objects themselves are shared.
			List<KeyValuePair<UCIFUniqueID, GCModuleInfo>> retvalue = new List<KeyValuePair<UCIFUniqueID, GCModuleInfo>>();
			retvalue.AddRange(_infoList);

			return retvalue;
		}
	}

	class PossibleInjectorIDTable
	{
		/// <summary>
		/// Holds one pair per configured injector interface, with every injector ID from all of its
		/// inject locations.
		/// </summary>
		List<KeyValuePair<UCIFUniqueID, List<string>>> _table = new List<KeyValuePair<UCIFUniqueID, List<string>>>();
		internal PossibleInjectorIDTable(List<ConfiguredUCIF<Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase>> configuredConfigIfs)
		{
			foreach (var one in configuredConfigIfs)
			{
				var tracer = one.UCIF as Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFInjector;
				if (tracer == null)
				{
					continue;
				}
				Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo info;
				tracer.GetInjectorInfo(out info);

				List<string> ids = new List<string>();
				// IDs are flattened across locations in order and duplicates are kept; locations
				// holding A, B and C give A, B, C.
				foreach (var oneLocation in info.InjectLocation)
				{
					foreach (var oneId in oneLocation.InjectorDescriptions)
					{
						ids.Add(oneId.ID);
					}
				}

				UCIFUniqueID id = new UCIFUniqueID(one.ModuleID, one.DeviceOrder);
				_table.Add(new KeyValuePair<UCIFUniqueID, List<string>>(id, ids));
			}
		}

		internal List<string> GetPossibleInjectorIDs(UCIFUniqueID ucID)
		{
			// Matching goes through AreSame rather than ==, and the first matching pair wins.
			KeyValuePair<UCIFUniqueID, List<string>> info = _table.FirstOrDefault(one => one.Key.AreSame(ucID));
			// With no match FirstOrDefault returns a default pair whose value is null, so a fresh
			// empty list is returned instead. A match returns the stored list itself, not a copy.
			if (info.Key == null || info.Value == null)
			{
				return new List<string>();
			}

			return info.Value;
		}
	}

	class GCSignalSettings : ISignalSettingsIdentification, Calvetix.ChromeleonGCDriver.AbstructConfig.ISignalSettings
	{
		/// <summary>
		/// Aux signal IDs that have a fixed display name; this table is checked before the suffix
		/// rules.
		/// </summary>
		static Dictionary<string, string> AuxSignalTable = new Dictionary<string, string>()
        {
            {"OvenTemp","Oven_Temp"}
        };

		/// <summary>
		/// Maps the ending of an aux signal ID to the suffix added to the module's logical name. No
		/// key ends with another key, so at most one rule fits an ID.
		/// </summary>
		static Dictionary<string, string> AuxSuffixsTable = new Dictionary<string, string>()
		{
			{ "InjTemp",	"Temp" },
			{ "CarPress",	"Press"	},
			{ "CarFlow",	"Flow" },
			{ "CarFlowR",	"RFlow"	},
			{ "CarColumnFlow", "Column" },
			{ "CarVelocity",	"Velocity"	},
		};

		public string SignalID { get; set; }

		public string ModuleID { get; set; }

		public int TraceNum { get; set; }

		public SignalType Type { get; set; }

		public bool Enabled { get; set; }

		public string Name { get; set; }

		public string Unit { get; set; }

		public double Factor { get; set; }

		public double? MinValue { get; set; }

		public double? MaxValue { get; set; }

		public int? Digit { get; set; }

		public GCSignalSettings(Calvetix.ChromeleonGCDriver.AbstructConfig.ISignalSettings signalSettings)
		{
			this.SignalID = signalSettings.SignalID;
			this.ModuleID = signalSettings.ModuleID;
			this.TraceNum = signalSettings.TraceNum;
			this.Type = signalSettings.Type;
			this.Enabled = signalSettings.Enabled;
			// Name is kept only when it is one or more ASCII letters, digits, underscores or
			// percent signs; otherwise SignalID is used. "Oven Temp" holds a space and an empty
			// name has no characters, so both give the signal ID. A null Name makes Regex.IsMatch
			// throw ArgumentNullException.
			this.Name = System.Text.RegularExpressions.Regex.IsMatch(signalSettings.Name, @"^[0-9a-zA-Z_%]+$") ? signalSettings.Name : signalSettings.SignalID;
			this.Unit = signalSettings.Unit;
			this.Factor = signalSettings.Factor;

			// ドライバ既定の追加情報
			ISignalSettingsIdentification idsetting = signalSettings as ISignalSettingsIdentification;
			if (idsetting != null)
			{ 
				this.MinValue = idsetting.MinValue;
				this.MaxValue = idsetting.MaxValue;
				this.Digit = idsetting.Digit;
			}
		}

		public GCSignalSettings(Calvetix.ChromeleonGCDriver.AbstructConfig.ISignalSettings signalSettings, LogicalIDNameTable nameSettings, List<GCModuleInfo> moduleInfo)
			: this(signalSettings)
		{
			// Runs after the other constructor, so Type and the checked Name are already set, and
			// CreateSignalName falls back to that Name.
			Name = CreateSignalName(signalSettings, nameSettings, moduleInfo);
		}

		string CreateSignalName(Calvetix.ChromeleonGCDriver.AbstructConfig.ISignalSettings signalSettings, LogicalIDNameTable nameSettings, List<GCModuleInfo> moduleInfo)
		{
			// 補機信号の場合は自動命名ロジックを適用する
			if (this.Type == SignalType.Aux)
			{
				// The owning module is the one whose AUXSignalIDs list holds this signal ID. When
				// no module owns it, neither table below is used and the checked name stays.
				GCModuleInfo info = moduleInfo.FirstOrDefault(x => x.AUXSignalIDs.Contains(signalSettings.SignalID));
				if (info != null)
				{
					string lidName = nameSettings.GetName(info.LogicalDeviceID);

					// 特定の表示名を定めているものが存在すればそれを使用する
					if (AuxSignalTable.ContainsKey(signalSettings.SignalID))
					{
						// A fixed name wins over any suffix rule and ignores the logical name:
						// "OvenTemp" gives "Oven_Temp".
						return AuxSignalTable[signalSettings.SignalID];
					}
					else if (AuxSuffixsTable.Count(one => signalSettings.SignalID.EndsWith(one.Key)) > 0)
					{
						// 信号ID定義語尾部分により自動的に補機信号名を作成する
						var suffix = AuxSuffixsTable.FirstOrDefault(one => signalSettings.SignalID.EndsWith(one.Key));
						// SignalID "CarFlowR" on a module whose table name is "X" gives "X_RFlow";
						// with no table entry GetName returns empty and the result is "_RFlow".
						return string.Format("{0}_{1}", lidName, suffix.Value);
					}
				}
			}

			// Non-aux signals, aux signals with no owning module, and aux IDs that fit neither
			// table keep Name.
			return Name;
		}

		#region XML

		public GCSignalSettings(System.Xml.Linq.XElement signalElement, AssemblyInfrastructure.DriverLogger logger)
		{
			// Name is taken as stored, without the character check of the other constructor.
			// MinValue, MaxValue and Digit are not read and stay null, and XElementValueGetter
			// decides how missing or malformed values are handled.
			XElementValueGetter getter = new XElementValueGetter(logger);
			this.SignalID = getter.GetStringValue(signalElement, "SignalID");
			this.ModuleID = getter.GetStringValue(signalElement, "ModuleID");
			this.TraceNum = getter.GetIntValue(signalElement, "TraceNum");
			this.Type = getter.GetEnumValue<SignalType>(signalElement, "Type");
			this.Enabled = getter.GetBoolValue(signalElement, "Enabled");
			this.Name = getter.GetStringValue(signalElement, "Name");
			this.Unit = getter.GetStringValue(signalElement, "Unit");
			this.Factor = getter.GetDoubleValue(signalElement, "Factor");
		}

		public System.Xml.Linq.XElement ToXElement()
		{
			// Writes the eight fields the XML constructor reads, with Factor before Unit;
			// MinValue, MaxValue and Digit are not written.
			System.Xml.Linq.XElement signal = new System.Xml.Linq.XElement("Signal",
				new System.Xml.Linq.XElement("SignalID", this.SignalID),
				new System.Xml.Linq.XElement("ModuleID", this.ModuleID),
				new System.Xml.Linq.XElement("TraceNum", this.TraceNum),
				new System.Xml.Linq.XElement("Type", this.Type),
				new System.Xml.Linq.XElement("Enabled", this.Enabled),
				new System.Xml.Linq.XElement("Name", this.Name),
				new System.Xml.Linq.XElement("Factor", this.Factor),
				new System.Xml.Linq.XElement("Unit", this.Unit)
			);
			return signal;
		}

		#endregion
	}

	/// <summary>
	/// ユーザがModuleのデバイス名を参照、設定するための処理モジュール
	/// </summary>
	public class DeviceNameSettings
	{
		/// <summary>
		/// Fields that pick out the entry this object edits; the table is passed in and shared by
		/// reference with its owner.
		/// </summary>
		string _lineNo = string.Empty;
		string _unitID = string.Empty;
		string _logicalID = string.Empty;
		LogicalIDNameTable _idnameTable = new LogicalIDNameTable();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="lineNo"></param>
		/// <param name="unitID"></param>
		/// <param name="logicalID"></param>
		/// <param name="idNameTable"></param>
		public DeviceNameSettings(string lineNo, string unitID, string logicalID, LogicalIDNameTable idNameTable)
		{
			_lineNo = lineNo;
			_unitID = unitID;
			_logicalID = logicalID;
			_idnameTable = idNameTable;
		}

		/// <summary>
		/// モジュールが属する経路名
		/// </summary>
		public string Line
		{
			get { return _lineNo; }
		}

		/// <summary>
		/// モジュールのユニット名
		/// </summary>
		public string UnitID
		{
			get { return _unitID; }
		}

		/// <summary>
		/// 編集する名前
		/// </summary>
		public string Name
		{
			// Reads and writes go straight to the shared table by logical ID. If that ID has no
			// entry, the getter returns an empty string and the setter does nothing.
			get { return _idnameTable.GetName(_logicalID); }
			set { _idnameTable.UpdateName(_logicalID, value); }
		}
	}

	/// <summary>
	/// 論理ＩＤ＋Order+Validator　IFを保持するクラス。
	/// </summary>
	public class ConfiguredValidatorIF
	{
		ConfiguredUCIF<Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence> _configuredIF;
		List<string> _injectorIDs = new List<string>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="moduleID"></param>
		/// <param name="order"></param>
		/// <param name="ucIF"></param>
		/// <param name="injectorIDs"></param>
		public ConfiguredValidatorIF(string moduleID, int order, Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence ucIF, List<string> injectorIDs)
		{
			_configuredIF = new ConfiguredUCIF<Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence>(moduleID, order, ucIF);
			// Copies the caller's list, so later changes to it do not reach this object; a null
			// list makes AddRange throw.
			_injectorIDs.AddRange(injectorIDs);
		}

		/// <summary>
		/// <see cref="Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence"/>への参照を取得する
		/// </summary>
		public Calvetix.UniversalControl.SequenceInterfaces.IUCProcessIFValidateSequence UCIF
		{
			get { return _configuredIF.UCIF; }
		}

		/// <summary>
		/// UCIFユニークIDを取得する
		/// </summary>
		public UCIFUniqueID UCID
		{
			// A new UCIFUniqueID is built on each access; PossibleInjectorIDTable matches such IDs
			// with AreSame.
			get { return new UCIFUniqueID(_configuredIF.ModuleID, _configuredIF.DeviceOrder); }
		}

		/// <summary>
		/// 対応するインジェクタIDを取得する
		/// </summary>
		public List<string> InjectorIDs
		{
			get
			{
				// Returns a copy, so callers cannot change the stored IDs.
				List<string> retvalue = new List<string>();
				retvalue.AddRange(_injectorIDs);
				return retvalue;
			}
		}
	}

    /// <summary>
    /// GC2030ドライバの設定を決定する定義エントリ
    /// <see cref="GCConfigDriverEntry.DRIVER_ENTRY"/>で指定された、Driverエントリが持つエレメントと同じ構造
    /// </summary>
    class GCConfigDriverEntry
    {
        /// <summary>
        /// Name of the child element under the configuration root that SetValue reads and
        /// UpdateConfig writes. The entry names below are its children and must stay the same in
        /// both methods.
        /// </summary>
        public static readonly string DRIVER_ENTRY = "Driver";
        readonly string PACKAGEKEY_ENTRY = "PackageKey";
        readonly string ISSIMULATIONMODE_ENTRY = "IsSimulationMode";
        readonly string DEVICENAME_ENTRY = "DeviceName";
        readonly string DEVICE_ARRAY_ENTRY = "DeviceList";
        readonly string IS_DEFAULT_ENTRY = "IsDefault";
        readonly string ID_CONNECTIONTYPE = "ConnectionType";
        readonly string ID_CONNECTIONINFO = "ConnectionInfo";
        readonly string ID_LINE1 = "Line1";
        readonly string ID_LINE2 = "Line2";

        /// <summary>
        /// パッケージキー
        /// </summary>
        public string PackageKey { get; set; }
		
        /// <summary>
        /// ドライバのシミュレーションモード
        /// </summary>
        public bool IsSimulationMode { get; set; }
		
        /// <summary>
        /// OVへの名称
        /// </summary>
        public string DeviceName { get; set; }
		
        /// <summary>
        /// マスタOVの下位モジュール
        /// </summary>
        public List<GCDeviceSettings> DeviceList { get; set; }
		
        /// <summary>
        /// 既定の定義かどうか
        /// </summary>
        public bool IsDefault { get; set; }
		
        /// <summary>
        /// 接続形態
        /// </summary>
        public string ConnectionType { get; set; }
		
        public string ConnectionInfo { get; set; }
		
        public long Line1 { get; set; }
		
        public long Line2 { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCConfigDriverEntry()
        {
            // Leaves the strings null and the flags false; only the device list is created.
            this.DeviceList = new List<GCDeviceSettings>();
        }

        /// <summary>
        /// コンストラクタ　指定パッケージキー、ドライバ名に不変な定義を返すコンストラクタ
        /// </summary>
        /// <param name="packageKey"></param>
        /// <param name="deviceName"></param>
        public GCConfigDriverEntry(string packageKey, string deviceName)
        {
            this.PackageKey = packageKey;
            this.IsSimulationMode = false;
            this.DeviceName = deviceName;
            this.DeviceList = new List<GCDeviceSettings>();
            // Marks this object as a default definition; SetValue replaces the flag with the value
            // from XML.
            this.IsDefault = true;
            this.ConnectionType = string.Empty;//返って初期化
            this.ConnectionInfo = string.Empty;//返って初期化
            this.Line1 = 0;
            this.Line2 = 0;

        }
		
        /// <summary>
        /// 指定したパッケージキーが持つUCIF生成クラスを返す
        /// </summary>
        /// <returns></returns>
        public AssemblyInfrastructure.UCCreator GetUCIFCreator()
        {
            // Builds a new creator from PackageKey at call time, so after SetValue it uses the
            // loaded key.
            return new AssemblyInfrastructure.UCCreator(this.PackageKey);
        }

        /// <summary>
        /// システムから渡されたXElementで現在の状態を上書きする。
        /// 渡された<see cref="XElement"/>ではエレメントが必要数分存在している必要がある。
        /// </summary>
        /// <param name="systemProvidedConfig"></param>
        /// <param name="logger"></param>
        /// <returns>値を取得できていれば<see cref="true"/></returns>
        public bool SetValue(XElement systemProvidedConfig, AssemblyInfrastructure.DriverLogger logger)
        {
            // Without a Driver element, an error is logged, false is returned and every property
            // is left unchanged.
            var driver = systemProvidedConfig.Element(DRIVER_ENTRY);
            if (driver == null)
            {
                logger.LogMessage(AssemblyInfrastructure.EAuditLevel.Error, "No driver entry");
                return false;
            }

            XElementValueGetter getter = new XElementValueGetter(logger);
            this.PackageKey = getter.GetStringValue(driver, this.PACKAGEKEY_ENTRY);
            this.IsSimulationMode = getter.GetBoolValue(driver, this.ISSIMULATIONMODE_ENTRY);
            this.DeviceName = getter.GetStringValue(driver, this.DEVICENAME_ENTRY);

            // DeviceList is replaced only when its element exists; otherwise the earlier list is
            // kept. Each child element is parsed as a device whatever its name, using the package
            // key read just above.
            var ovs = driver.Element(this.DEVICE_ARRAY_ENTRY);
            if (ovs != null)
            {
                this.DeviceList = new List<GCDeviceSettings>();
                foreach (var one in ovs.Elements())
                {
                    this.DeviceList.Add(new GCDeviceSettings(this.PackageKey,one, logger));
                }
            }

            this.IsDefault = getter.GetBoolValue(driver, IS_DEFAULT_ENTRY);

            this.ConnectionType = getter.GetStringValue(driver, ID_CONNECTIONTYPE);
            this.ConnectionInfo = getter.GetStringValue(driver, ID_CONNECTIONINFO);
            // GetIntValue returns an int, which is widened into the long property.
            this.Line1 = getter.GetIntValue(driver, ID_LINE1);
            this.Line2 = getter.GetIntValue(driver, ID_LINE2);

            // Returns true once Driver is found; missing single values are left to the getter and
            // are not reported here.
            return true;
        }

        /// <summary>
        /// 指定されたエレメントを"上書き"する
        /// </summary>
        /// <param name="target"></param>
        public void UpdateConfig(XElement target)
        {
            // Changes the passed element in place and creates Driver when it is absent; children
            // of Driver that are not written here are left untouched.
            XElement driver = target.Element(DRIVER_ENTRY);
            if (driver == null)
			{
                driver = new XElement(DRIVER_ENTRY);
                target.Add(driver);
            }

			//エントリの存在をチェック　必要なら足す。
            //現在、シリアライズ部分をこの関数で実装している。
            ResolveEntry(PACKAGEKEY_ENTRY, PackageKey, driver);
            ResolveEntry(ISSIMULATIONMODE_ENTRY, IsSimulationMode, driver);
            ResolveEntry(DEVICENAME_ENTRY, DeviceName, driver);
            ResolveEntry(this.IS_DEFAULT_ENTRY, this.IsDefault, driver);

            ResolveEntry(this.ID_CONNECTIONINFO, this.ConnectionInfo, driver);
            ResolveEntry(this.ID_CONNECTIONTYPE, this.ConnectionType, driver);
            ResolveEntry(this.ID_LINE1, this.Line1, driver);
            ResolveEntry(this.ID_LINE2, this.Line2, driver);

            var list = driver.Element(this.DEVICE_ARRAY_ENTRY);
            if (list != null)
			{
                // Removing the old list and adding a new one makes DeviceList always the last
                // child of Driver, holding exactly the current devices.
                list.Remove();//一旦削除
            }

            //置きなおし
            XElement ovs = new XElement(this.DEVICE_ARRAY_ENTRY);
            // A null DeviceList still writes an empty DeviceList element, which SetValue reads
            // back as an empty list.
            if (DeviceList != null)
			{
	            foreach (var one in DeviceList)
	            {
	                ovs.Add(one.ToXElement());
	            }
			}

            driver.Add(ovs);
            return;
        }

        /// <summary>
        /// 指定したエレメントに指定した値を更新する
        /// エレメントが無い場合追加する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <param name="currentValue"></param>
        /// <param name="target"></param>
        void ResolveEntry<T>(string id, T currentValue, XElement target)
        {
            // The temporary element turns the value into text the way LINQ to XML does for element
            // content: true becomes "true" and a null string an empty value, so new and existing
            // entries get the same text.
            XElement e = new XElement(id, currentValue);
            XElement old = target.Element(id);
            if (old == null)
            {
                target.Add(e);
            }
            else
            {
                // Setting Value keeps the existing element at its position and replaces its child
                // nodes with the new text.
                old.Value = e.Value;
            }
        }
	}
}
