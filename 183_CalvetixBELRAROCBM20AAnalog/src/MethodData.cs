/*
 * Defines the analog method settings object, which is XML-serialized under the root "ADMethod".
 * Alongside it are a property manager that loads descriptions from resources and an empty
 * resources class built on both. The static constructor creates the shared serializer once. It
 * also loads the property descriptions to read the limits and default of "AcquisitionStopTime"
 * into static fields. Clone goes through a copy constructor that deep-copies the time-program list
 * and assigns the other members directly. New instances start with VERSION and the AD component
 * type.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.Analog.Serializers.MethodData;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog
{
	#region メソッドクラス

	/// <summary>
	/// Analogメソッドデータクラス
	/// </summary>
	[XmlRoot("ADMethod")]
	[Serializable()]
	public class MethodData : ISerializableData, ICloneable
	{
		/// <summary>
		/// These starting values are fallbacks; the static constructor overwrites them when the
		/// "AcquisitionStopTime" description supplies double limits or a double default.
		/// </summary>
		internal static readonly double MIN_END_TIME = 0.0;
		internal static readonly double MAX_END_TIME = 0.0;
		internal static readonly double INIT_END_TIME = 10.0;

		public const int VERSION = 1;

		private static XmlSerializer _xmlSerializer;
		[System.Xml.Serialization.XmlAttribute("Version")]
		public int Version { get; set; }

		public EnumComponentID Type { get; set; }
		public EnumAnalogType Model { get; set; }

		public string ConfigurationXml { get; set; }

		public static XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		static MethodData()
		{
			_xmlSerializer = new MethodDataSerializer();

			// This manager exists only to read limits here and is not kept after the static
			// constructor.
			MethodPropertyManager propertyManager = new MethodPropertyManager();
			propertyManager.LoadPropertyDescription();

			//終了時間最大値と最小値Method.m_pAnalogMethod→特性→終了時間
			GetLimit(propertyManager, "AcquisitionStopTime", ref MIN_END_TIME, ref MAX_END_TIME, ref INIT_END_TIME);
		}

		private static void GetLimit(MethodPropertyManager propertyManager, string id, ref double minValue, ref double maxValue, ref double initValue)
		{
			IUCKeyIdentification desc = null;
			desc = propertyManager.GetDescription(id);
			// Min and max are taken only from a double-limit description; a null or other
			// description leaves both unchanged.
			if (desc is IUCKeyIdentificationLimitDouble)
			{
				minValue = ((IUCKeyIdentificationLimitDouble)desc).MinValue;
				maxValue = ((IUCKeyIdentificationLimitDouble)desc).MaxValue;
			}
			// The default is read independently of the limits, so a description may supply one
			// without the other.
			IUCKeyIdentificationDefault iDef = desc as IUCKeyIdentificationDefault;
			if (iDef != null)
			{
				IUCKeyValueDouble kv = iDef.CreateDefaultValue() as IUCKeyValueDouble;
				// A default that is not a double key value leaves initValue at its fallback.
				if (kv != null)
				{
					initValue = kv.Value;
				}
			}
		}

		/// <summary>
		/// メソッドの場合でのみ、LCModuleなしでシリアライズ、デシリアライズを行う時に使用。
		/// （dat.CloneでのシリアライズやXmlSerializerのデシリアライズが例外発生する。)
		/// </summary>
		/// <returns></returns>
		public XmlSerializer GetSerializer()
		{
			return _xmlSerializer;
		}

		public MethodData()
		{
			Version = VERSION;
			Type = EnumComponentID.AD;
		}

		#region ICloneable メンバ

		public object Clone()
		{
			return new MethodData(this);
		}

		#endregion

		#region コンストラクタ

		protected MethodData(MethodData obj)
		{
			Version = obj.Version;
			Type = obj.Type;
			Model = obj.Model;
			ConfigurationXml = obj.ConfigurationXml;
			DataAcquisition = obj.DataAcquisition;
			UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
			AcquisitionStopTime = obj.AcquisitionStopTime;
			SamplingRateSelectMode = obj.SamplingRateSelectMode;
			SamplingRate = obj.SamplingRate;

			// A null source list stays null; otherwise each non-null item is cloned and null
			// entries keep their positions, so the copy shares no list or item with the source.
			if (obj.TimeProgram != null)
			{
				this.TimeProgram = new List<TimeProgramData>();
				foreach (var item in obj.TimeProgram)
				{
					if (item != null)
					{
						TimeProgram.Add((TimeProgramData)item.Clone());
					}
					else
					{
						TimeProgram.Add(null);
					}
				}
			}
		}
		#endregion




		public bool DataAcquisition { get; set; }
		public bool UseAcquisitionStopTime { get; set; }
		public double AcquisitionStopTime { get; set; }
		public int SamplingRateSelectMode { get; set; }
		public int SamplingRate { get; set; }
		public List<TimeProgramData> TimeProgram { get; set; }
	}
	#endregion

	#region プロパティ記述マネージャ

	/// <summary>
	/// プロパティ記述マネージャ
	/// </summary>
	public class MethodPropertyManager : RCPropertiyManager<MethodData>
	{
		#region constructor

		public MethodPropertyManager()
			: base()
		{
			// SetDefaultPropertyValue writes this model onto the target after the base defaults,
			// so setting Model beforehand changes the model that new method data receives.
			_model = EnumAnalogType.AD1;
        }

        #endregion

		protected override sealed void LoadPropertyDescriptionSimpleType()
		{
			// Named strings come from the NamedStrings resource and are loaded before the
			// descriptions taken from the ValDat AnalogMethod resource.
			var valDatResManAM = ValDat.AnalogMethod.ResourceManager;
			var valDatResManNS = Resources.NamedStrings.ResourceManager;

			base.LoadNamedStrings(valDatResManNS);
			base.LoadDescriptions(valDatResManAM);
		}

		/// <summary>
		/// メソッド取得メソッド　プロパティ記述のデフォルト値からShowMehtodなどで使用される
		/// </summary>
		/// <param name="dst"></param>
		public override void SetDefaultPropertyValue(MethodData dst)
		{
			base.SetDefaultPropertyValue(dst);
			dst.Model = _model;
		}
		private EnumAnalogType _model;
		public EnumAnalogType Model
		{
			get { return _model; }
			set { _model = value; }
		}
	}

	#endregion

	#region リソースメソッド

	/// <summary>
	/// リソースメソッドクラス
	/// </summary>
	class MethodResources : RCResources<MethodData, MethodPropertyManager>
	{
	}
	#endregion
}
