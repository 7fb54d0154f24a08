using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

using Calvetix.BELRARO.CBM20A.Pump.Serializers.ConfigData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// 構成情報
	/// </summary>
	[Serializable]
	[XmlRoot("PumpConfig")]
	public class ConfigData : ISerializableData, ICloneable
	{
		/// <summary>
		/// バージョン
		/// </summary>
		public const int VERSION = 1;

		#region フィールド

		#region 共通

		/// <summary>
		/// バージョン
		/// </summary>
		[XmlAttribute("Version")]
		public int Version { get; set; }

		/// <summary>
		/// デモモードか否か
		/// </summary>
		public bool DemoMode { get; set; }

		/// <summary>
		/// 最上位コンポーネントの種別
		/// </summary>
		public Calvetix.BELRARO.CBM20A.CommonData.EnumComponentID Type { get; set; }

		/// <summary>
		/// デバイス構成情報作成済かどうか
		/// </summary>
		public bool HasDeviceConfig { get; set; }

		/// <summary>
		/// 構成情報(Sim)
		/// </summary>
		public ConnectionInfo ConnectionInfo { get; set; }
			
		#endregion

		#region システム専用

		/// <summary>
		/// サブシステムのモデル名
		/// </summary>
		public string ModelName { get; set; }

		/// <summary>
		/// 運転状態
		/// </summary>
		public PumpMode OperationMode { get; set; }

		/// <summary>
		/// システム運転状態
		/// </summary>
		public PumpMode SystemPumpMode { get; set; }

		/// <summary>
		/// モジュール情報
		/// </summary>
		[XmlElement("ModuleConfig")]
		public List<ModuleConfigData> ModuleConfigDataList { get; set; }


		#endregion

		#region モジュール専用

		/// <summary>
		/// 高速対応(フォーカスポンプのみ)
		/// </summary>
		public bool FastLC { get; set; }

		/// <summary>
		/// 圧力単位
		/// </summary>
		internal EnumPressureUnitType PressureUnitType { get; set; }

		/// <summary>
		/// 圧力単位(シリアライズ用)
		/// </summary>
		public int PressureUnit
		{
			get { return (int)this.PressureUnitType; }
			set
			{
				// This check relies on the enum's numeric order: any value below kgf or above bar
				// is ignored and the previous unit stays.
				if ((EnumPressureUnitType.Unit_kgf <= (EnumPressureUnitType)value)
					&& ((EnumPressureUnitType)value <= EnumPressureUnitType.Unit_bar))
				{
					this.PressureUnitType = (EnumPressureUnitType)value;
				}
			}

		}

		/// <summary>
		/// オートサンプラ内蔵
		/// </summary>
		public bool Attribute_ContainAutosampler { get; set; }

		/// <summary>
		/// Direct Injection有効否
		/// </summary>
		public bool Attribute_AutosamplerIsDirectInjection { get; set; }

		#endregion

		#endregion

		#region シリアライズ

		/// <summary>
		/// シリアライザ
		/// </summary>
		private static XmlSerializer _xmlSerializer;

		/// <summary>
		/// シリアライザ
		/// </summary>
		public static XmlSerializer Serializer
		{
			get { return _xmlSerializer; }
		}

		/// <summary>
		/// シリアライザ取得
		/// </summary>
		/// <returns></returns>
		public XmlSerializer GetSerializer()
		{
			return _xmlSerializer;
		}

		#endregion

		/// <summary>
		/// 複製を作成する
		/// </summary>
		/// <returns>複製</returns>
		public object Clone()
		{
			// The copy is made through the copy constructor, which clones the connection info and
			// each module entry rather than sharing them.
			return new ConfigData(this);
		}

		#region 初期化・開放

		/// <summary>
		/// 静的コンストラクタ
		/// </summary>
		static ConfigData()
		{
			// One serializer is built once for the type and shared by every instance, and both
			// Serializer and GetSerializer return it.
			_xmlSerializer = new ConfigDataSerializer();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ConfigData()
		{
			// A new instance always starts with an empty module list and both autosampler
			// attributes set to true.
			this.Version = VERSION;
			this.Type = EnumComponentID.ISO;
			this.ModuleConfigDataList = new List<ModuleConfigData>();
			this.HasDeviceConfig = false;

			// オートサンプラが内蔵されているか
			this.Attribute_ContainAutosampler = true;
			// オートサンプラがDirect Injectionに対応しているか
			this.Attribute_AutosamplerIsDirectInjection = true;
		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="obj">コピー元オブジェクト</param>
		protected ConfigData(ConfigData obj)
		{
			// バージョン
			this.Version = obj.Version;

			// デモモードか否か
			this.DemoMode = obj.DemoMode;

			// 最上位コンポーネントの種別
			this.Type = obj.Type;

			// 構成情報(Sim)
			if (obj.ConnectionInfo != null) this.ConnectionInfo = (ConnectionInfo)obj.ConnectionInfo.Clone();
			// サブシステムのモデル名
			this.ModelName = obj.ModelName;

			// 運転状態
			this.OperationMode = obj.OperationMode;

			// システム運転状態
			this.SystemPumpMode = obj.SystemPumpMode;

			// 高速対応(フォーカスポンプのみ)
			this.FastLC = obj.FastLC;

			// モジュール情報
			if (obj.ModuleConfigDataList != null)
			{
				// Each entry is cloned and null entries stay null, so the copy keeps the same
				// count and positions. A null source list leaves the copy's list null, since this
				// constructor does not run the default one.
				this.ModuleConfigDataList = new List<ModuleConfigData>();
				foreach (ModuleConfigData data in obj.ModuleConfigDataList)
				{
					if (data != null) { this.ModuleConfigDataList.Add((ModuleConfigData)data.Clone()); }
					else { this.ModuleConfigDataList.Add(null); }
				}
			}

			#region モジュール専用

			// 圧力単位
			this.PressureUnitType = obj.PressureUnitType;

			// デバイス構成情報作成済かどうか
			this.HasDeviceConfig = obj.HasDeviceConfig;

			#region 属性
			// ーーーーーーーーーーーーーーーーーーーーーーーーーーーーーーー
			/// オートサンプラが内蔵されているか
			this.Attribute_ContainAutosampler = obj.Attribute_ContainAutosampler;
			/// オートサンプラがDirect Injectionに対応しているか
			this.Attribute_AutosamplerIsDirectInjection = obj.Attribute_AutosamplerIsDirectInjection;
			#endregion

			#endregion

		}

		#endregion

		/// <summary>
		/// TabPageのラベルを取得する
		/// </summary>
		/// <returns>TabPageのラベル</returns>
		internal string GetTabLabel()
		{
			string label = string.Empty;
			int pumpNumber = 1;

			// Every case reads ModuleConfigDataList[0], so the list must hold at least one entry.
			// A mode, or a Type, that matches no branch returns an empty label.
			switch (this.SystemPumpMode)
			{
				case PumpMode.ISO:
					// The port number is zero-based here: port 0 gives the bare ISO name, and port
					// 2 gives the format with 3.
					pumpNumber = this.ModuleConfigDataList[0].ModulePortNumber + 1;
					if (pumpNumber == 1)
					{
						label = ComponentName.ISO;
					}
					else
					{
						label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, pumpNumber);
					}
					break;
				case PumpMode.BGE:
				case PumpMode.BGEx2:
					if (this.Type == EnumComponentID.BGE)
					{
						// A port other than FPPort1 or FPPort2 keeps pumpNumber at 1 and so gets the bare
						// BGE name.
						if (this.ModuleConfigDataList[0].ModulePort == EnumModulePort.A)
						{
							pumpNumber = 1;
						}
						else if (this.ModuleConfigDataList[0].ModulePort == EnumModulePort.C)
						{
							pumpNumber = 2;
						}

						if (pumpNumber == 1)
						{
							label = ComponentName.BGE;
						}
						else
						{
							label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.BGE, pumpNumber);
						}
					}
					else if (this.Type == EnumComponentID.ISO)
					{
						// The port number is offset by one here, so port 3 gives number 2.
						pumpNumber = this.ModuleConfigDataList[0].ModulePortNumber - 1;
						label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, pumpNumber);
					}
					break;
				case PumpMode.TGE:
					if (this.Type == EnumComponentID.TGE)
					{
						label = ComponentName.TGE;
					}
					else if (this.Type == EnumComponentID.ISO)
					{
						// The port number is offset by two here, so port 4 gives number 2.
						pumpNumber = this.ModuleConfigDataList[0].ModulePortNumber - 2;
						label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, pumpNumber);
					}
					break;
				case PumpMode.LPGE:
					if (this.Type == EnumComponentID.LPGE)
					{
						// Only a syringe pump with the cubic solenoid valve is labelled QGE; any
						// other pump is labelled LPGE.
						if (this.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD && this.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.FCV15AL)
						{
							label = ComponentName.QGE;
						}
						else
						{
							label = ComponentName.LPGE;
						}
					}
					else if (this.Type == EnumComponentID.ISO)
					{
						// The port number is used as it is, with no offset.
						pumpNumber = this.ModuleConfigDataList[0].ModulePortNumber;
						label = string.Format(Properties.Resources.TabLabelFormat, ComponentName.ISO, pumpNumber);
					}
					break;
			}

			return label;
		}
	}
}
