/*
 * Holds one sampler's configuration record and converts it to and from XML under the root element
 * SamplerConfig. The rack changer and system check data sit in internal properties, which
 * XmlSerializer skips. Flat public wrapper properties read and write those objects' fields, so the
 * wrappers are what carry them through serialization. The default constructor creates every nested
 * object, so the deserializer has something for those wrappers to write into. Clone goes through a
 * copy constructor that clones each nested object it finds, static helpers sort a model value into
 * the 20A or 30A series, and one shared serializer serves readers such as AutosamplerProperty's
 * string constructor.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;

using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.Autosampler.Serializers.ConfigData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
	#region ConfigData クラス

	/// <summary>
	/// Class name: ConfigData
	/// Description: コンフィグデータクラス
	/// </summary>
	[Serializable]
	[XmlRoot("SamplerConfig")]
	public class ConfigData : ICloneable
	{
		#region 定数定義
		/// <summary>
		/// 現行バージョン
		/// </summary>
		/// <remarks>
		/// 形式変更等が発生した場合はカウントアップする
		/// </remarks>
		public const int VERSION = 1;
		#endregion
		#region プロパティ

		/// <summary>バージョン</summary>
		[System.Xml.Serialization.XmlAttribute("Version")]
		public int Version { get; set; }

		/// <summary>デモモードか</summary>
		public bool DemoMode { get; set; }

		/// <summary>機種情報</summary>
		public EnumComponentID Type { get; set; }

		/// <summary>デバイスコンフィグの有無</summary>
		public bool HasDeviceConfig { get; set; }

		/// <summary>接続情報</summary>
		public ConnectionInfo ConnectionInfo { get; set; }

        /// <summary>モデル</summary>
        public EnumSamplerType Model { get; set; }

		/// <summary>機種名</summary>
		public string ModelName { get; set; }

		/// <summary>モデル省略名</summary>
		public string ModelShortName { get; set; }

		/// <summary>シリアルナンバ</summary>
		public string SerialNumber { get; set; }

		/// <summary>ROMバージョン</summary>
		public string ROMVersion { get; set; }

		/// <summary>ユニットID</summary>
		public string UnitID { get; set; }

        /// <summary>ラックチェンジャー使用フラグ</summary>
        public bool UseRackChanger { get; set; }
		/// <summary>ラックチェンジャー情報</summary>
		internal RackChangerConfig RackChanger { get; set; }
		/// <summary>ラックチェンジャーモデル</summary>
		public RackChangerType RackChanger_Model
		{
			// Each RackChanger_ accessor dereferences RackChanger with no null check. The default
			// constructor always sets it, but a copy made from a record whose RackChanger is null
			// keeps null here, and these accessors then throw NullReferenceException.
			get { return this.RackChanger.Model; }
			set { this.RackChanger.Model = value; }
		}
		/// <summary>ラックチェンジャーモデル名</summary>
		public string RackChanger_ModelName
		{
			get { return this.RackChanger.ModelName; }
			set { this.RackChanger.ModelName = value; }
		}
		/// <summary>ラックチェンジャーシリアル番号</summary>
		public string RackChanger_SerialNumber
		{
			get { return this.RackChanger.SerialNumber; }
			set { this.RackChanger.SerialNumber = value; }
		}
		/// <summary>ラックチェンジャーROMバージョン</summary>
		public string RackChanger_ROMVersion
		{
			get { return this.RackChanger.RomVersion; }
			set { this.RackChanger.RomVersion = value; }
		}
		/// <summary>ラックチェンジャーユニットID</summary>
		public string RackChanger_UnitID
		{
			get { return this.RackChanger.UnitID; }
			set { this.RackChanger.UnitID = value; }
		}


        /// <summary>外部入力同期インジェクション</summary>
        public bool SynchronizeInjectionWithExternalInput { get; set; }

        /// <summary>インジェクション方式</summary>
        public enum EnumInjectionType
		{
			/// <summary>ダイレクトインジェクション</summary>
			Direct,
			/// <summary>バルブループインジェクション</summary>
			Loop,
		}
		/// <summary>インジェクションタイプ</summary>
		public EnumInjectionType InjectionType { get; set; }

		#region Attribute
		/// <summary>最大インジェクション量</summary>
		public double MaximumInjectionVolume { get; set; }

		/// <summary>バルブループ量</summary>
		public double ValveLoopVolume { get; set; }

		/// <summary>針ループ量</summary>
		public double NeedleLoopVolume { get; set; }

		/// <summary>MTPウェルプレートの種類</summary>
		/// <remarks>MTP Well Plate dimensions</remarks>
		public int MTPWellType { get; set; }

		/// <summary>ラックの設置順ID(一般向け)</summary>
		/// <remarks>Rack order ID (general use)</remarks>
		public int RackOrder { get; set; }

        /// <summary>リンスポンプのオプション追加の有無</summary>
        public bool RinsePumpOption { get; set; }
		#endregion

		#region NeedleStrokeParameter
		/// <summary>サンプルチューブの基本位置パラメータ</summary>
		public NeedleStrokeRackData NeedleStrokeTable { get; set; }
        /// <summary>スタック１に搭載されるサンプルチューブの基本位置パラメータ</summary>
        public NeedleStrokeStackData StackA_NeedleStrokeTable { get; set; }
        /// <summary>スタック２に搭載されるサンプルチューブの基本位置パラメータ</summary>
        public NeedleStrokeStackData StackB_NeedleStrokeTable { get; set; }
        /// <summary>スタック３に搭載されるサンプルチューブの基本位置パラメータ</summary>
        public NeedleStrokeStackData StackC_NeedleStrokeTable { get; set; }
        /// <summary>スタック４に搭載されるサンプルチューブの基本位置パラメータ</summary>
        public NeedleStrokeStackData StackD_NeedleStrokeTable { get; set; }
        #endregion

        #region SystemCheck
        /// <summary>システムチェック設定情報</summary>
        internal SystemCheckData SystemCheckConfig { get; set; }
		/// <summary>システムチェック：インジェクション回数</summary>
		public int SystemCheck_Injections
		{
			// Same wrapper pattern: the value lives in SystemCheckConfig, which is internal and so
			// not written by XmlSerializer. This public pair is what puts the injection count into
			// the XML, and it needs SystemCheckConfig to be non-null.
			get { return this.SystemCheckConfig.Injection; }
			set { this.SystemCheckConfig.Injection = value; }
		}
		/// <summary>システムチェック：高圧バルブ回転回数</summary>
		public int SystemCheck_HighPressureValveRotations
		{
			get { return this.SystemCheckConfig.HighPressureValveRotations; }
			set { this.SystemCheckConfig.HighPressureValveRotations = value; }
		}
		/// <summary>システムチェック：高圧バルブステータ使用回数</summary>
		public int SystemCheck_HighPressureValveStatorUsed
		{
			get { return this.SystemCheckConfig.HighPressureValveStatorUsed; }
			set { this.SystemCheckConfig.HighPressureValveStatorUsed = value; }
		}
		/// <summary>システムチェック：低圧バルブ回転回数</summary>
		public int SystemCheck_LowPressureValveRotations
		{
			get { return this.SystemCheckConfig.LowPressureValveRotations; }
			set { this.SystemCheckConfig.LowPressureValveRotations = value; }
		}
		/// <summary>システムチェック：低圧バルブステータ使用回数</summary>
		public int SystemCheck_LowPressureValveStatorUsed
		{
			get { return this.SystemCheckConfig.LowPressureValveStatorUsed; }
			set { this.SystemCheckConfig.LowPressureValveStatorUsed = value; }
		}
		/// <summary>システムチェック：リンスポンプ稼働時間</summary>
		public int SystemCheck_RinsePumpOperatingTime
		{
			get { return this.SystemCheckConfig.RinsePumpOperatingTime; }
			set { this.SystemCheckConfig.RinsePumpOperatingTime = value; }
		}
		#endregion
		#region Validation
		/// <summary>ラックチェンジャ接続の有無</summary>
		public bool Attribute_RackChangerInstalled { get; set; }
		#endregion
		#endregion
		#region ICloneable メンバ

		/// <summary>
		/// Returns a copy built by the copy constructor; callers cast the returned object back to
		/// ConfigData, as the copy constructor does for the nested types.
		/// </summary>
		public object Clone()
		{
			return new ConfigData(this);
		}

		#endregion
		#region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ConfigData()
		{
			// A new record starts at the current format number. During deserialization this value
			// is set first and then overwritten by the Version attribute if the XML carries one,
			// so a file without it reads as VERSION.
			this.Version = ConfigData.VERSION;
			// Fixed to SAMPLER for new records; AutosamplerProperty.GetReportID returns this value
			// as text.
			this.Type = EnumComponentID.SAMPLER;

			// Created here so the RackChanger_ and SystemCheck_ setters called by the deserializer
			// have an object to write into. Without these lines, loading XML that contains those
			// elements would throw inside the setters and the load would fail.
			this.RackChanger = new RackChangerConfig();

			// The needle stroke tables are public and serialized directly, so these are only
			// starting values for a record the XML does not fill.
			this.NeedleStrokeTable = new NeedleStrokeRackData();
			this.StackA_NeedleStrokeTable = new NeedleStrokeStackData();
			this.StackB_NeedleStrokeTable = new NeedleStrokeStackData();
            this.StackC_NeedleStrokeTable = new NeedleStrokeStackData();
            this.StackD_NeedleStrokeTable = new NeedleStrokeStackData();

            this.SystemCheckConfig = new SystemCheckData();
			// Explicitly false here; the other flags, the enums and the numeric attributes keep
			// their zero values, and every string stays null until set.
			this.HasDeviceConfig = false;
            this.RinsePumpOption = false;
        }

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="obj"></param>
		protected ConfigData(ConfigData obj)
		{
			// Version is taken from the source rather than reset to VERSION, so a clone keeps
			// whatever format number the source was loaded with.
			this.Version = obj.Version;
			this.Type = obj.Type;
			// Reference-type members are copied through their own Clone rather than shared by
			// reference. A null member in the source stays null in the copy; it is not replaced
			// with a new object as the default constructor would do.
			if (obj.ConnectionInfo != null)
			{
				this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
			}
			this.DemoMode = obj.DemoMode;
			this.ModelShortName = obj.ModelShortName;
			this.RinsePumpOption = obj.RinsePumpOption;
			this.Model = obj.Model;
			this.ModelName = obj.ModelName;
			this.SerialNumber = obj.SerialNumber;
			this.ROMVersion = obj.ROMVersion;
			this.UnitID = obj.UnitID;
            this.UseRackChanger = obj.UseRackChanger;
			this.HasDeviceConfig = obj.HasDeviceConfig;
			// When the source has no RackChanger, this one stays null too, and the RackChanger_
			// wrappers on the copy will throw when used.
			if (obj.RackChanger != null)
			{
				this.RackChanger = (RackChangerConfig)obj.RackChanger.Clone();
			}
			this.SynchronizeInjectionWithExternalInput = obj.SynchronizeInjectionWithExternalInput;

			this.InjectionType = obj.InjectionType;
			this.MaximumInjectionVolume = obj.MaximumInjectionVolume;
			this.ValveLoopVolume = obj.ValveLoopVolume;
			this.NeedleLoopVolume = obj.NeedleLoopVolume;
			this.MTPWellType = obj.MTPWellType;
			this.RackOrder = obj.RackOrder;
			if (obj.NeedleStrokeTable != null)
			{
				this.NeedleStrokeTable = (NeedleStrokeRackData)obj.NeedleStrokeTable.Clone();
			}
			if (obj.StackA_NeedleStrokeTable != null)
			{
				this.StackA_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackA_NeedleStrokeTable.Clone();
			}
			if (obj.StackB_NeedleStrokeTable != null)
			{
				this.StackB_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackB_NeedleStrokeTable.Clone();
			}
			if (obj.StackC_NeedleStrokeTable != null)
			{
				this.StackC_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackC_NeedleStrokeTable.Clone();
			}
			if (obj.StackD_NeedleStrokeTable != null)
			{
				this.StackD_NeedleStrokeTable = (NeedleStrokeStackData)obj.StackD_NeedleStrokeTable.Clone();
			}

			// Same rule as RackChanger: a null SystemCheckConfig in the source leaves the copy's
			// SystemCheck_ wrappers unusable.
			if (obj.SystemCheckConfig != null)
			{
				this.SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
			}
			// Copied as its own value; this code never derives it from UseRackChanger or the other
			// way round.
			this.Attribute_RackChangerInstalled = obj.Attribute_RackChangerInstalled;
		}
		#endregion
		#region XMLシリアライズ処理

		/// <summary>
		/// Serializerインスタンス取得
		/// </summary>
		internal static XmlSerializer Serializer
		{
			// Built once by the static field initializer and reused by every caller instead of
			// creating a new XmlSerializer for each read or write.
			get { return ConfigData._xmlSerializer; }
		}
		/// <summary>XMLシリアライザ</summary>
		private static XmlSerializer _xmlSerializer = new XmlSerializer(typeof(ConfigData));
		#endregion
		#region 内部クラス

		/// <summary>
		/// 内部クラス：ラックチェンジャーコンフィグ
		/// </summary>
		public class RackChangerConfig : ICloneable
		{
			#region プロパティ

			/// <summary>ラックチェンジャーモデル</summary>
			public RackChangerType Model { get; set; }

			/// <summary>ラックチェンジャーモデル名</summary>
			public string ModelName { get; set; }

			/// <summary>ラックチェンジャーシリアル番号</summary>
			public string SerialNumber { get; set; }

			/// <summary>ラックチェンジャーROMバージョン</summary>
			public string RomVersion { get; set; }

			/// <summary>ラックチェンジャーユニットID</summary>
			public string UnitID { get; set; }
			#endregion

			#region ICloneable メンバ

			public object Clone()
			{
                // Copies all five fields, which are strings and one enum, so the copy and the
                // source hold nothing mutable in common.
                return new RackChangerConfig(this);
			}

			#endregion
			#region コンストラクタ

			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			public RackChangerConfig()
			{
			}

			/// <summary>
			/// コピーコンストラクタ
			/// </summary>
			/// <param name="obj"></param>
			protected RackChangerConfig(RackChangerConfig obj)
			{
				// The copy constructor is protected, so code outside the class hierarchy copies
				// through Clone.
				this.Model = obj.Model;
				this.ModelName = obj.ModelName;
				this.SerialNumber = obj.SerialNumber;
				this.RomVersion = obj.RomVersion;
				this.UnitID = obj.UnitID;
			}
			#endregion
		}
		#endregion
		#region 列挙型

		/// <summary>
		/// ラックチェンジャー種別
		/// </summary>
		public enum RackChangerType
		{
			/// <summary>
			/// ラックチェンジャー
			/// </summary>
			RackChanger
		}
		#endregion
		#region 補助・共通操作

		/// <summary>定義されているレポートのタブのタイトル名を取得する</summary>
		/// <returns></returns>
		internal string GetTabLabel()
		{
			// The label is a fixed component name that does not depend on Model or ModelName, so
			// every record reports the same tab title through AutosamplerProperty.GetModuleType.
			return ComponentName.SAMPLER;
		}
		#endregion
		#region シリーズ判定

        /// <summary>
        /// SIL30Aシリーズ判定
        /// </summary>
        /// <param name="model">モデル種別</param>
        /// <returns></returns>
        internal static bool Is30A(EnumSamplerType model)
        {
            // Returns true for SIL30AC and false for every other value, including the four 20A
            // models. AutosamplerProperty.IsSIL30Series repeats this comparison on a record's
            // Model.
            return model == EnumSamplerType.SIL30AC ||
                model == EnumSamplerType.SIL30AC;
        }
        /// <summary>
        /// SIL20Aシリーズ判定
        /// </summary>
        /// <param name="model">モデル種別</param>
        /// <returns></returns>
        internal static bool Is20A(EnumSamplerType model)
        {
            // These are the four models that AdvancedRinseSettingsUI_SIL20A.ValidateData
            // range-checks. For any other model, that screen clears its errors and reports the
            // input as valid.
            return model == EnumSamplerType.SIL20A ||
                model == EnumSamplerType.SIL20AC ||
                model == EnumSamplerType.SIL20ACXR ||
                model == EnumSamplerType.SIL20AXR;
        }
        #endregion
	}
	#endregion
}
