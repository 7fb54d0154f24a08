/*
 * Holds an oven method that is serialized as "OvenMethod" XML and can be copied by Clone. When the
 * type is initialized, it loads the CTO20A and then the CTO30A method descriptions and fills the
 * static temperature and heat-compensation-flow limits from them. The GetLimit overloads read
 * minimum and maximum from a description's limit interface, and the variants with an initial value
 * also read its default. A reference argument is left unchanged when the description does not
 * match. Int targets truncate double limits and defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Oven
{
	/// <summary>
	/// メソッドデータです。
	/// </summary>
	[Serializable, XmlRoot("OvenMethod")]
	public class MethodData : ISerializableData, ICloneable
	{
		#region 定数
		/// <summary>
		/// ファイルバージョンです。
		/// </summary>
		public const int VERSION = 1;
		#endregion

		#region 静的フィールド
		/// <summary>
		/// XMLシリアライザです。
		/// </summary>
		private static XmlSerializer _xmlSerializer;

		/// <summary>
		/// 最小オーブン温度です。
		/// </summary>
		public static readonly int MIN_OVEN_TEMPERATURE;


		/// <summary>
		/// 最大オーブン温度です。(型式自動判別ロジックで情報取得しているため、COT-20AでのMAX値)
		/// </summary>
		public static readonly int MAX_OVEN_TEMPERATURE;

		/// <summary>
		/// 最大オーブン温度（CTO-30A用）です。
		/// </summary>
		public static readonly int MAX_OVEN_TEMPERATURE_CTO30A;

		/// <summary>
		/// 最小オーブン温度制限です。
		/// </summary>
		public static readonly int MIN_OVEN_TEMPERATURE_LIMIT;

		/// <summary>
		/// 最大オーブン温度制限です。(型式自動判別ロジックで情報取得しているため、COT-20AでのMAX値)
		/// </summary>
		public static readonly int MAX_OVEN_TEMPERATURE_LIMIT;

		/// <summary>
		/// 最大オーブン温度制限（CTO-30A用）です。
		/// </summary>
		public static readonly int MAX_OVEN_TEMPERATURE_LIMIT_CTO30A;

		/// <summary>
		/// オーブン温度制限初期値です。
		/// </summary>
		public static readonly int INIT_OVEN_TEMPERATURE_LIMIT;

		/// <summary>
		/// 最小熱補正流量です。
		/// </summary>
		public static readonly double MIN_HEAT_COMPENSATION_FLOW;

		/// <summary>
		/// 最大熱補正流量です。
		/// </summary>
		public static readonly double MAX_HEAT_COMPENSATION_FLOW;

		/// <summary>
		/// 熱補正流量初期値です。
		/// </summary>
		public static readonly double INIT_HEAT_COMPENSATION_FLOW;


		#endregion

		#region 静的プロパティ

		/// <summary>
		/// シリアライザを取得します。
		/// </summary>
		public static XmlSerializer Serializer
		{
			// The serializer is created once in the static constructor before any member is used,
			// and is shared with GetSerializer.
			get { return _xmlSerializer; }
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// バージョンを取得または設定します。
		/// </summary>
		[XmlAttribute("Version")]
		public int Version
		{
			get;
			set;
		}

		/// <summary>
		/// 型式IDを取得または設定します。
		/// </summary>
		public EnumComponentID Type
		{
			get;
			set;
		}

		/// <summary>
		/// オーブンタイプを取得または設定します。
		/// </summary>
		public EnumOvenType Model
		{
			get;
			set;
		}

		/// <summary>
		/// 機種名(JAなど日本向け、USなど米国向けは見ない)を取得または設定します。
		/// </summary>
		public string ConfigurationXml
		{
			get;
			set;
		}

		/// <summary>
		/// 温度コントロールのON/OFFを取得または設定します。
		/// </summary>
		/// <remarks>温度(UI条件)/最大温度保護(機能スイッチ)</remarks>
		public bool UseTemperatureControl
		{
			get;
			set;
		}

		/// <summary>
		/// 設定温度を取得または設定します。
		/// </summary>
		public double Temperature
		{
			get;
			set;
		}

		/// <summary>
		/// 最大温度保護温度を取得または設定します。
		/// </summary>
		public double MaximumTemperatureLimit
		{
			get;
			set;
		}

		/// <summary>
		/// L系流路ポジションを取得または設定します。
		/// </summary>
		public int ValveL_Position
		{
			get;
			set;
		}

		/// <summary>
		/// R系流路ポジションを取得または設定します。
		/// </summary>
		public int ValveR_Position
		{
			get;
			set;
		}

		/// <summary>
		/// オーブンウェイトするか（CTOのウェイト）を取得または設定します。
		/// </summary>
		public bool WaitOven
		{
			get;
			set;
		}

		/// <summary>
		/// 熱補正モードを取得または設定します。
		/// </summary>
		public int HeatCompensationMode
		{
			get { return (int)this.HeatCompensationModeType; }
			set
			{
				// Only 0 (Auto) and 1 (Manual) are accepted; any other value is ignored. For
				// example, setting 2 leaves the previous mode in place.
				if (0 <= value && value <= 1)
				{
					this.HeatCompensationModeType = (EnumHeatCompensationMode)value;
				}
			}
		}

		/// <summary>
		/// 熱補正モードを取得または設定します。
		/// </summary>
		internal EnumHeatCompensationMode HeatCompensationModeType
		{
			get;
			set;
		}

		/// <summary>
		/// 熱補正モードのLOW流量値を取得または設定します。
		/// </summary>
		public double HeatCompensationFlow
		{
			get;
			set;
		}

		/// <summary>
		/// 熟補正モードの変動温度・設定温度・変動するまでの時間を取得または設定します。
		/// </summary>
		public List<TimeProgramData> TimeProgram
		{
			get;
			set;
		}

		/// <summary>
		/// 熱補正モードです。
		/// </summary>
		public enum EnumHeatCompensationMode
		{
			/// <summary>
			/// 一般。
			/// </summary>
			Auto,

			/// <summary>
			/// カラム。
			/// </summary>
			Manual
		}

		#endregion

		#region 静的コンストラクタ

		/// <summary>
		/// 静的コンストラクタです。
		/// </summary>
		static MethodData()
		{
			// Built once per type so instances do not each construct an XmlSerializer.
			_xmlSerializer = new XmlSerializer(typeof(MethodData));

			// Receives the CTO30A minimums, which are discarded; only the CTO20A minimums are
			// kept.
			int dummyMinValue = 0;
			MethodPropertyManager methodPropertyManager = new MethodPropertyManager();
			methodPropertyManager.Model = EnumOvenType.CTO20A;
			methodPropertyManager.LoadPropertyDescription();
			// INIT_OVEN_TEMPERATURE_LIMIT comes from the default of the Temperature property, not
			// from MaximumTemperatureLimit; the limit property supplies only minimum and maximum.
			GetLimit(methodPropertyManager, "Temperature", ref MIN_OVEN_TEMPERATURE, ref MAX_OVEN_TEMPERATURE, ref INIT_OVEN_TEMPERATURE_LIMIT);
			GetLimit(methodPropertyManager, "MaximumTemperatureLimit", ref MIN_OVEN_TEMPERATURE_LIMIT, ref MAX_OVEN_TEMPERATURE_LIMIT);

			// The same manager is switched to CTO30A and reloaded, and only the maximums are kept
			// from it.
			methodPropertyManager.Model = EnumOvenType.CTO30A;
			methodPropertyManager.LoadPropertyDescription();
			GetLimit(methodPropertyManager, "Temperature", ref dummyMinValue, ref MAX_OVEN_TEMPERATURE_CTO30A);
			GetLimit(methodPropertyManager, "MaximumTemperatureLimit", ref dummyMinValue, ref MAX_OVEN_TEMPERATURE_LIMIT_CTO30A);

			// The heat-compensation-flow limits and default are read while the manager still holds
			// the CTO30A description.
			GetLimit(methodPropertyManager, "HeatCompensationFlow", ref MIN_HEAT_COMPENSATION_FLOW, ref MAX_HEAT_COMPENSATION_FLOW, ref INIT_HEAT_COMPENSATION_FLOW);
		}
        
		/// <summary>
		/// コンフィグ情報から最小値と最大値を取得します
		/// </summary>
		/// <param name="configData">コンフィグデータ</param>
		/// <param name="id">情報を取得したいリソースのID</param>
		/// <param name="minValue">最小値</param>
		/// <param name="maxValue">最大値</param>
		internal static void GetLimit(ConfigData configData, string id, ref int minValue, ref int maxValue)
		{
			// A fresh manager is built from the config's model and valve settings, so the limits
			// reflect that configuration rather than the static CTO20A and CTO30A values.
			MethodPropertyManager methodPropertyManager = new MethodPropertyManager();
			methodPropertyManager.Model = configData.Model;
			methodPropertyManager.ValveL_Installed = configData.ValveL_Installed;
			methodPropertyManager.ValveL_Model = configData.ValveL_Model;
			methodPropertyManager.ValveR_Installed = configData.ValveR_Installed;
			methodPropertyManager.ValveR_Model = configData.ValveR_Model;
			methodPropertyManager.LoadPropertyDescription();
			// The default value is read but discarded; callers receive only the minimum and
			// maximum.
			int dumy = 0;
			GetLimit(methodPropertyManager, id, ref minValue, ref maxValue, ref dumy);
		}

		/// <summary>
		/// 最小値と最大値を取得します
		/// </summary>
		/// <param name="propertyManager">型式情報マネージャ</param>
		/// <param name="id">情報を取得したいリソースのID</param>
		/// <param name="minValue">最小値</param>
		/// <param name="maxValue">最大値</param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue)
		{
			IUCKeyIdentification identification = null;
			identification = propertyManager.GetDescription(id);
			// Integer limits take precedence. Double limits are truncated toward zero, so 99.9
			// becomes 99 and -0.5 becomes 0. If neither interface matches, both references keep
			// their previous values.
			if (identification is IUCKeyIdentificationLimitInt)
			{
				minValue = (identification as IUCKeyIdentificationLimitInt).MinValue;
				maxValue = (identification as IUCKeyIdentificationLimitInt).MaxValue;
				return;
			}
			else if (identification is IUCKeyIdentificationLimitDouble)
			{
				minValue = (int)(identification as IUCKeyIdentificationLimitDouble).MinValue;
				maxValue = (int)(identification as IUCKeyIdentificationLimitDouble).MaxValue;
			}
		}

		/// <summary>
		/// 最小値と最大値と初期値を取得します
		/// </summary>
		/// <param name="propertyManager">型式情報マネージャ</param>
		/// <param name="id">情報を取得したいリソースのID</param>
		/// <param name="minValue">最小値</param>
		/// <param name="maxValue">最大値</param>
		/// <param name="initValue">初期値</param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref int minValue, ref int maxValue, ref int initValue)
		{
			GetLimit(propertyManager, id, ref minValue, ref maxValue);

			IUCKeyIdentification identification = null;
			identification = propertyManager.GetDescription(id);
			// The minimum and maximum are set first. An int default is taken as it is and a double
			// default is truncated; any other default leaves initValue unchanged.
			if (identification is IUCKeyIdentificationDefault)
			{
				IUCKeyValue value = (identification as IUCKeyIdentificationDefault).CreateDefaultValue();
				if (value is IUCKeyValueInt)
				{
					initValue = (value as IUCKeyValueInt).Value;
					return;
				}
				else if (value is IUCKeyValueDouble)
				{
					initValue = (int)(value as IUCKeyValueDouble).Value;
				}
			}
		}

		/// <summary>
		/// 最小値と最大値を取得します
		/// </summary>
		/// <param name="propertyManager">型式情報マネージャ</param>
		/// <param name="id">情報を取得したいリソースのID</param>
		/// <param name="minValue">最小値</param>
		/// <param name="maxValue">最大値</param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue)
		{
			IUCKeyIdentification identification = null;
			identification = propertyManager.GetDescription(id);
			// Only double limits are read; a description with integer limits leaves both
			// references unchanged.
			if (identification is IUCKeyIdentificationLimitDouble)
			{
				minValue = (identification as IUCKeyIdentificationLimitDouble).MinValue;
				maxValue = (identification as IUCKeyIdentificationLimitDouble).MaxValue;
			}
		}

		/// <summary>
		/// 最小値と最大値と初期値を取得します
		/// </summary>
		/// <param name="propertyManager">型式情報マネージャ</param>
		/// <param name="id">情報を取得したいリソースのID</param>
		/// <param name="minValue">最小値</param>
		/// <param name="maxValue">最大値</param>
		/// <param name="initValue">初期値</param>
		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
		{
			GetLimit(propertyManager, id, ref minValue, ref maxValue);

			IUCKeyIdentification identification = null;
			identification = propertyManager.GetDescription(id);
			if (identification is IUCKeyIdentificationDefault)
			{
				IUCKeyValue value = (identification as IUCKeyIdentificationDefault).CreateDefaultValue();
				// Only a double default is taken; an int default leaves initValue unchanged.
				if (value is IUCKeyValueDouble)
				{
					initValue = (value as IUCKeyValueDouble).Value;
				}
			}
		}
		#endregion

		#region ISerializableData メンバの実装

		/// <summary>
		/// シリアライザを取得します。
		/// </summary>
		/// <returns>XMLシリアライザ。</returns>
		public XmlSerializer GetSerializer()
		{
			return _xmlSerializer;
		}

		#endregion

		#region ICloneable メンバの実装

		/// <summary>
		/// オブジェクトのコピーを行います。
		/// </summary>
		/// <returns>オブジェクトのコピー。</returns>
		public object Clone()
		{
			// Shallow copy: value-type and string properties are duplicated, but the TimeProgram
			// list instance is shared with the original.
			return this.MemberwiseClone();
		}

		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public MethodData()
		{
			this.Version = VERSION;
			this.Type = EnumComponentID.OVEN;
			// A new method starts with an empty, non-null time program, so OnDownloadMethod sends
			// a program for it; the other properties keep their type defaults, such as false and
			// 0.
			this.TimeProgram = new List<TimeProgramData>();
		}
	}
}
