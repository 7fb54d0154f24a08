using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LC2030.UVD.Serializers.MethodData;

namespace Calvetix.LCDriver.LC2030.UVD
{
	/// <summary>
	/// メソッドデータ
	/// </summary>
	/// 
	/// <remarks>
	/// この情報はパラメータファイル(.lcm)に保存される
	/// 
	/// 注意！
	///		現在はメソッドデータは機器のモデル毎で分けられるが、ProtocolCIDで
	///		パラメータを設定する場合はこれをモデルに関係無く一律で使用するため
	///		同形のパラメータで物理的に数値の異なるプロパティが増えると面倒なことになる。
	///		
	///		Propertyで異なる数値を渡すのが手っ取り早いが、これもデザイナで編集する場合に
	///		面倒になるので、よく調査した上で必要なあ仕様のみを追加すること。
	///		
	///		例：Lampを追加する場合、D2とで値が異なるため同名のプロパティを持たせ、
	///			同名のプロパティがある場合にProtocolCIDから値を取得する代わりの
	///			プロパティをこのクラスに実装してそれを通すことで対応した。
	///		
	///		常識的に数値が一致する場合はnew方式でうまくいくはず。
	/// </remarks>
	[Serializable]
	[XmlRoot("CombinedUVDMethod")]
	public class MethodData : ICloneable
	{
		// ----------------------------------------------------------------------
		#region クラス定数定義

		/// <summary>
		/// データバージョン
		/// </summary>
		/// <remarks>
		/// バージョン履歴
		/// 
		/// Ver1:初版
		/// </remarks>
		public const int VERSION = 1;

		#region Lamp 定数定義

		/// <summary>
		/// ランプタイプ定数
		/// </summary>
		public enum EnumLampType
		{
			/// <summary>
			/// LampValue and the controller exchange these as integers, so Off must stay 0 and D2
			/// must stay 1.
			/// </summary>
			Off = 0,
			D2,
		}

		#endregion

		#region Polarity 定数定義

		/// <summary>
		/// 信号の極性定数
		/// </summary>
		public enum EnumPolarity
		{
			// OLP-10のファーム上の値と合わせる
			
			Reversed = -1,
			/// <summary>
			/// PolarityValue sends these as -1 and 1, so the numeric values must not change.
			/// </summary>
			Positive = 1,
		}

		#endregion

		#region Recycle 定数定義

		/// <summary>
		/// Recycle モード定数
		/// </summary>
		public enum EnumRecycleMode
		{
			// OLP-10のファーム上の値と合わせる

			/// <summary>
			/// 循環
			/// </summary>
			Recycle = 0,

			/// <summary>
			/// 排液
			/// </summary>
			Drain = 1,

			/// <summary>
			/// 循環と排液(循環を排液に切り替え)
			/// </summary>
			RecycleDrain = 2
		}

		#endregion

		#endregion
		// ----------------------------------------------------------------------
		#region プロパティ

		#region メソッドファイル共通プロパティ

		/*
		 * ここにある項目がメソッド(.lcm)ファイルに保存される情報
		 */

		/// <summary>
		/// バージョン情報
		/// </summary>
		[XmlAttribute("Version")]
		public int Version { get; set; }

		/// <summary>
		/// 機器タイプ
		/// </summary>
		public EnumComponentID Type { get; set; }

		/// <summary>
		/// モデル
		/// </summary>
		public EnumIntegratedLCModel Model { get; set; }

		/// <summary>
		/// IF構成情報XMLデータ
		/// </summary>
		public string ConfigurationXml { get; set; }

		#endregion
		// ----------------------------------------------------------------------
		#region ランプタイプ

		/// <summary>
		/// データアクィジション
		/// </summary>
		public bool DataAcquisition { get; set; }

		/// <summary>
		/// データ取得停止時間使用
		/// </summary>
		public bool UseAcquisitionStopTime { get; set; }

		/// <summary>
		/// データ取得停止時間
		/// </summary>
		public double AcquisitionStopTime { get; set; }

		/// <summary>
		/// ランプタイプ
		/// </summary>
		public EnumLampType Lamp { get; set; }

		/// <summary>
		/// ランプタイプ(連携で使用するためint版)
		/// </summary>
		[XmlIgnore]
		public int LampValue
		{
			get { return (int)Lamp; }
			set
			{
				// A number outside EnumLampType leaves Lamp unchanged. For example, 2 keeps the
				// previous lamp.
				if (Enum.IsDefined(typeof(EnumLampType), value))
				{
					Lamp = (EnumLampType)value;
				}
			}
		}

		/// <summary>
		/// 波長モード(1:Single 2:Dual)
		/// </summary>
		public int WavelengthMode { get; set; }

		/// <summary>
		/// Dual(連携で使用するので足しただけで使用しなくても OK)
		/// </summary>
		/// <remarks>
		/// Dual は Single と Dual を 1/0 で表現している形骸
		/// </remarks>
		internal int Dual
		{
			// Dual is 0 for Single and 1 for Dual: WavelengthMode 1 gives 0 and 2 gives 1. There
			// is no range check, so setting Dual to 5 makes WavelengthMode 6.
			get { return WavelengthMode - 1; }
			set { WavelengthMode = (value + 1); }
		}

		#endregion
		// ----------------------------------------------------------------------
		#region 波長・感度

		/// <summary>
		/// 波長 1
		/// </summary>
		public double Wavelength1 { get; set; }

		/// <summary>
		/// 波長 2
		/// </summary>
		public double Wavelength2 { get; set; }

		/// <summary>
		/// レスポンス選択
		/// </summary>
		public int SamplingRateSelectMode { get; set; }

		/// <summary>
		/// サンプリング周期(msec)
		/// </summary>
		public int SamplingPeriod { get; set; }

		/// <summary>
		/// レスポンス時定数
		/// </summary>
		public int Response { get; set; }

		/// <summary>
		/// 信号極性(MeasureParamはEnumLampTypeを使用していない)
		/// </summary>
		public EnumPolarity Polarity { get; set; }

		/// <summary>
		/// 信号極性(連携で使用するため)
		/// </summary>
		internal int PolarityValue
		{
			// Anything other than Reversed reads as 1. On set, any negative number means Reversed,
			// and zero or a positive number means Positive.
			get { return (Polarity == EnumPolarity.Reversed) ? -1 : 1; }
			set { Polarity = (value < 0) ? EnumPolarity.Reversed : EnumPolarity.Positive; }
		}

		/// <summary>
		/// セル温度制御ON
		/// </summary>
		public bool UseTemperatureControl { get; set; }

		/// <summary>
		/// セル温度制御ONの時のセル温度
		/// </summary>
		public double CellTemperature { get; set; }

		#endregion
		// ----------------------------------------------------------------------
		#region Range

		/// <summary>
		/// 自動レンジ制御
		/// </summary>
		public bool AutoZero { get; set; }

		/// <summary>
		/// アナログ出力レンジ1(連携で使用するため)
		/// </summary>
		/// <remarks>
		/// Designerで設定するプロパティが関数であると値が更新され
		/// 無いらしいので、UIのインデックスから変換している。
		/// </remarks>
		internal int AuxRange1Index
		{
			get
			{
				// AuxRange1 codes are not in size order, but the UI index runs from 10 to 200
				// μV/mV in ascending order. For example, code 5 (40 μV/mV) is index 2. An unknown
				// code reads as index 1 (20 μV/mV).
				switch (AuxRange1)
				{
					case 1: return 0; // 10μV/mV
					case 2: return 1; // 20μV/mV
					case 3: return 3; // 50μV/mV
					case 4: return 5; // 200μV/mV
					case 5: return 2; // 40μV/mV
					case 6: return 4; // 100μV/mV
					default: return 1;
				}
			}
			set
			{
				// An index outside 0-5 leaves AuxRange1 unchanged. This table must stay the exact
				// inverse of the getter.
				switch (value)
				{
					case 0: AuxRange1 = 1; break; // 10μV/mV
					case 1: AuxRange1 = 2; break; // 20μV/mV
					case 2: AuxRange1 = 5; break; // 40μV/mV
					case 3: AuxRange1 = 3; break; // 50μV/mV
					case 4: AuxRange1 = 6; break; // 100μV/mV
					case 5: AuxRange1 = 4; break; // 200μV/mV
					default: break;
				}
			}
		}

		/// <summary>
		/// アナログ出力レンジ2(連携で使用するため)
		/// </summary>
		/// <remarks>
		/// Designerで設定するプロパティが関数であると値が更新され
		/// 無いらしいので、UIのインデックスから変換している。
		/// </remarks>
		internal int AuxRange2Index
		{
			get
			{
				// Same table as AuxRange1Index; change both together.
				switch (AuxRange2)
				{
					case 1: return 0; // 10μV/mV
					case 2: return 1; // 20μV/mV
					case 3: return 3; // 50μV/mV
					case 4: return 5; // 200μV/mV
					case 5: return 2; // 40μV/mV
					case 6: return 4; // 100μV/mV
					default: return 1;
				}
			}
			set
			{
				switch (value)
				{
					case 0: AuxRange2 = 1; break; // 10μV/mV
					case 1: AuxRange2 = 2; break; // 20μV/mV
					case 2: AuxRange2 = 5; break; // 40μV/mV
					case 3: AuxRange2 = 3; break; // 50μV/mV
					case 4: AuxRange2 = 6; break; // 100μV/mV
					case 5: AuxRange2 = 4; break; // 200μV/mV
					default: break;
				}
			}
		}

		/// <summary>
		/// アナログ出力レンジ1
		/// </summary>
		public int AuxRange1 { get; set; }

		/// <summary>
		/// アナログ出力レンジ2
		/// </summary>
		public int AuxRange2 { get; set; }

		#endregion
		// ----------------------------------------------------------------------
		#region Recycle

		/// <summary>
		/// Recycle モード
		/// </summary>
		public EnumRecycleMode RecycleMode { get; set; }

		/// <summary>
		/// Threshold Level
		/// </summary>
		public double RecycleThresholdLevel { get; set; }

		/// <summary>
		/// Valve delay time
		/// </summary>
		public double RecycleValveDelayTime { get; set; }

		#endregion
		// ----------------------------------------------------------------------
		#region TimeProgram

		/// <summary>
		/// タイムプログラムデータリスト
		/// </summary>
		public List<TimeProgramData> TimeProgram { get; set; }

		#endregion
		// ----------------------------------------------------------------------
		#endregion
		// ----------------------------------------------------------------------
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MethodData()
		{
			// A new method starts at the current VERSION as a CombinedUvVis component, with an
			// empty rather than null time program.
			this.Version = VERSION;
			this.Type = EnumComponentID.UV;
			this.TimeProgram = new List<TimeProgramData>();

			// デフォルトは正極性とする
			// 入力は反転指定出来るので連携が正極性を仮定しているので合わせる必要がある
			this.Polarity = EnumPolarity.Positive;
		}

		/// <summary>
		/// 複製用コンストラクタ
		/// </summary>
		/// <param name="obj"> メソッドデータ</param>
		protected MethodData(MethodData obj)
		{
			// This constructor does not run the default one, so any member not assigned here keeps
			// its type default.
			this.Version = obj.Version;
			this.Type = obj.Type;
			this.Model = obj.Model;

			// IF構成情報XMLデータ
			this.ConfigurationXml = obj.ConfigurationXml;

			// データアクィジション
			this.DataAcquisition = obj.DataAcquisition;
			// データ取得停止時間使用
			this.UseAcquisitionStopTime = obj.UseAcquisitionStopTime;
			// データ取得停止時間
			this.AcquisitionStopTime = obj.AcquisitionStopTime;
			// ランプタイプ
			this.Lamp = obj.Lamp;
			// 波長モード
			this.WavelengthMode = obj.WavelengthMode;

			// 波長・感度

			this.Wavelength1 = obj.Wavelength1;
			this.Wavelength2 = obj.Wavelength2;
			this.SamplingRateSelectMode = obj.SamplingRateSelectMode;
			this.SamplingPeriod = obj.SamplingPeriod;
			this.Response = obj.Response;
			this.Polarity = obj.Polarity;
			this.UseTemperatureControl = obj.UseTemperatureControl;
			this.CellTemperature = obj.CellTemperature;

			// Range

			this.AutoZero = obj.AutoZero;
			// Only the raw codes are copied, because the Index properties are computed from them.
			this.AuxRange1 = obj.AuxRange1;
			this.AuxRange2 = obj.AuxRange2;

			// Recycle

			this.RecycleMode = obj.RecycleMode;
			this.RecycleThresholdLevel = obj.RecycleThresholdLevel;
			this.RecycleValveDelayTime = obj.RecycleValveDelayTime;

			// TimeProgram

			if (obj.TimeProgram != null)
			{
				// Each entry is cloned so that editing the copy's time program never changes the
				// source. Null entries are kept to preserve positions. A null source list leaves
				// this copy's TimeProgram null.
				this.TimeProgram = new List<TimeProgramData>();

				foreach (TimeProgramData item in obj.TimeProgram)
				{
					if (item != null)
					{
						this.TimeProgram.Add((TimeProgramData)item.Clone());
					}
					else
					{
						this.TimeProgram.Add(null);
					}
				}
			}
		}

		#endregion
		// ----------------------------------------------------------------------
		#region オーバーライドメソッド

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製したメソッドデータ</returns>
		public object Clone()
		{
			// The result shares no TimeProgram list or entries with this instance.
			return new MethodData(this);
		}

		#endregion
		// ----------------------------------------------------------------------
		#region XmlSerializerクラス

		static internal XmlSerializer Serializer
		{
			get { return MethodData._xmlSerializer; }
		}
		/// <summary>
		/// A single serializer instance is created once and shared by every use of Serializer.
		/// </summary>
		static XmlSerializer _xmlSerializer = new MethodDataSerializer();

		#endregion
		// ----------------------------------------------------------------------
	}
}
