/*
 * Holds the sampler configuration as an XML-serializable object rooted at CombinedSamplerConfig,
 * shared with the rest of the driver through one cached XmlSerializer. The parameterless
 * constructor fills defaults and creates the nested connection and system-check objects;
 * XmlSerializer calls it before applying stored values. XmlSerializer writes only public members,
 * so the nested system-check values reach the XML only through the public SystemCheck_ properties
 * that forward to them. Clone goes through the copy constructor, which clones the nested objects
 * instead of sharing them.
 */
using System;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Autosampler.Serializers.ConfigData;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
	[XmlRoot("CombinedSamplerConfig")]
	[Serializable()]
	public class ConfigData : UCConfigDataBase, ICloneable
	{
		#region XMLシリアライザ

		private static XmlSerializer _xmlSerializer;
	
		/// <summary>
		/// Built once for the type and returned by Serializer to every caller, rather than rebuilt
		/// on each use.
		/// </summary>
		static ConfigData() {
			_xmlSerializer = new XmlSerializer(typeof(ConfigData));
		}

		internal static XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		#endregion

		#region バージョン

		/// <summary>
		/// The parameterless constructor writes this into Version; a deserialized document then
		/// overwrites it with its stored attribute.
		/// </summary>
		public const int VERSION = 1;

		/// <summary>
		/// データのバージョン
		/// </summary>
		[XmlAttribute("Version")]
		public int Version {
			get;
			set;
		}
		#endregion

		/// <summary>
		/// デモモードかどうか
		/// </summary>
		public bool DemoMode {
			get;
			set;
		}

		/// <summary>
		/// コンポネントタイプ
		/// </summary>
		public EnumComponentID Type {
			get;
			set;
		}

		/// <summary>
		/// OQPQの実機データを保持しているかどうか
		/// </summary>
		public bool HasDeviceConfig
		{
			get;
			set;
		}

		/// <summary>
		/// 接続状態
		/// </summary>
		public ConnectionInfo ConnectionInfo {
			get;
			set;
		}

		/// <summary>
		/// モデル(機種)
		/// </summary>
		public EnumIntegratedLCModel Model {
			get;
			set;
		}

		/// <summary>
		/// 機器名称
		/// </summary>
		public string ModelName {
			get;
			set;
		}

		/// <summary>
		/// 機種名省略名称
		/// </summary>
		public string ModelShortName {
			get;
			set;
		}

		/// <summary>
		/// 外部入力(試料注入)
		/// </summary>
		public bool SynchronizeInjectionWithExternalInput {
			get;
			set;
		}

		/// <summary>
		/// ラックドア試料位置
		/// </summary>
		public EnumRackOrder RackOrder {
			get;
			set;
		}
		/// <summary>
		/// Integer view of RackOrder, used when loading device values. The setter ignores any
		/// number not defined in EnumRackOrder, so 1 gives RowMajor while 2 leaves the current
		/// order unchanged.
		/// </summary>
		internal int RackOrderValue {
			get
			{
				return (int)RackOrder;
			}
			set
			{
				if(Enum.IsDefined(typeof(EnumRackOrder), value)) {
					RackOrder = (EnumRackOrder)value;
				}
			}
		}

		/// <summary>
		/// 引出し補正容量
		/// </summary>
		public double DelayCorrectionVolume {
			get;
			set;
		}

		/// <summary>
		/// サンプルループ容量
		/// </summary>
		public double MaximumInjectionVolume {
			get;
			set;
		}

		/// <summary>
		/// 解圧ストローク
		/// </summary>
		public int DepressurizationNeedleStroke {
			get;
			set;
		}

		/// <summary>
		/// スモールバイアルモード
		/// </summary>
		public bool UseSmallVialMode {
			get;
			set;
		}

		/// <summary>
		/// サイレントモード
		/// </summary>
		public bool UseSilentMode {
			get;
			set;
		}

		/// <summary>
		/// ハイスループット・インジェクション
		/// </summary>
		public bool UseFastInjectionMode {
			get;
			set;
		}

		/// <summary>
		/// GradientAdjustmentの対応モデルかどうか
		/// </summary>
		public bool Attribute_GradientAdjustmentSupported {
			get;
			set;
		}

		/// <summary>
		/// Internal, so XmlSerializer skips it. The SystemCheck_ properties below read and write
		/// its fields and need it to be non-null, which the parameterless constructor provides.
		/// </summary>
		internal SystemCheckData SystemCheckConfig {
			get;
			set;
		}

		public int SystemCheck_MaxNumberOfNeedleSeal {
			get
			{
				return this.SystemCheckConfig.MaxNumberOfNeedleSeal;
			}
			set
			{
				this.SystemCheckConfig.MaxNumberOfNeedleSeal = value;
			}
		}

		public int SystemCheck_MaxNumberOfUsingNeedle {
			get
			{
				return this.SystemCheckConfig.MaxNumberOfUsingNeedle;
			}
			set
			{
				this.SystemCheckConfig.MaxNumberOfUsingNeedle = value;
			}
		}

		public int SystemCheck_MaxNumberOfSampleLoop {
			get
			{
				return this.SystemCheckConfig.MaxNumberOfSampleLoop;
			}
			set
			{
				this.SystemCheckConfig.MaxNumberOfSampleLoop = value;
			}
		}

		public int SystemCheck_HighPressureValveStatorUsed {
			get
			{
				return this.SystemCheckConfig.HighPressureValveStatorUsed;
			}
			set
			{
				this.SystemCheckConfig.HighPressureValveStatorUsed = value;
			}
		}

		public int SystemCheck_HighPressureValveRotations {
			get
			{
				return this.SystemCheckConfig.HighPressureValveRotations;
			}
			set
			{
				this.SystemCheckConfig.HighPressureValveRotations = value;
			}
		}

		public int SystemCheck_LowPressureValveStatorUsed {
			get
			{
				return this.SystemCheckConfig.LowPressureValveStatorUsed;
			}
			set
			{
				this.SystemCheckConfig.LowPressureValveStatorUsed = value;
			}
		}

		public int SystemCheck_LowPressureValveRotations {
			get
			{
				return this.SystemCheckConfig.LowPressureValveRotations;
			}
			set
			{
				this.SystemCheckConfig.LowPressureValveRotations = value;
			}
		}

		#region ICloneable メンバ

		public object Clone()
		{
			return new ConfigData(this);
		}

		#endregion

		/// <summary>
		/// Version 1, the SAMPLER type, empty name, serial and ROM strings, and fresh nested
		/// objects form the starting point that deserialization and default loading build on.
		/// </summary>
		public ConfigData()
		{
			Version = VERSION;
			Type = EnumComponentID.SAMPLER;
			ModelName = string.Empty;
			SerialNumber = string.Empty;
			ROMVersion = string.Empty;
			this.SystemCheckConfig = new SystemCheckData();
			ConnectionInfo = new ConnectionInfo();
		}

		/// <summary>
		/// The nested ConnectionInfo and SystemCheckConfig are cloned when present; when the source
		/// holds null, they stay null in the copy.
		/// </summary>
		protected ConfigData(ConfigData obj)
		{
			Version = obj.Version;
			DemoMode = obj.DemoMode;
			Type = obj.Type;
			HasDeviceConfig = obj.HasDeviceConfig;
			if(obj.ConnectionInfo != null) {
				ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
			}
			Model = obj.Model;
			ModelName = obj.ModelName;
			SynchronizeInjectionWithExternalInput = obj.SynchronizeInjectionWithExternalInput;
			RackOrder = obj.RackOrder;
			DelayCorrectionVolume = obj.DelayCorrectionVolume;
			MaximumInjectionVolume = obj.MaximumInjectionVolume;
			DepressurizationNeedleStroke = obj.DepressurizationNeedleStroke;
			UseSmallVialMode = obj.UseSmallVialMode;
			UseSilentMode = obj.UseSilentMode;
			UseFastInjectionMode = obj.UseFastInjectionMode;
			if(obj.SystemCheckConfig != null) {
				SystemCheckConfig = (SystemCheckData)obj.SystemCheckConfig.Clone();
			}
			Attribute_GradientAdjustmentSupported = obj.Attribute_GradientAdjustmentSupported;
		}

		/// <summary>
		/// 0 and 1 are the only values RackOrderValue accepts.
		/// </summary>
		public enum EnumRackOrder
		{
			ColumnMajor = 0,		
			RowMajor,
		}
	}
}
