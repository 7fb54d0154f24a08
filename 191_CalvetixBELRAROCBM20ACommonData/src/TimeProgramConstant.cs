namespace Calvetix.BELRARO.CBM20A.CommonData
{
	/// <summary>
	/// タイムプログラム編集画面関連の定数値を定義します。
	/// </summary>
	public class TimeProgramConstant
	{
		/// <summary>
		/// コマンドの種類
		/// </summary>
		public enum EnumModule
		{
			/// <summary>
			/// Here Unknown is 0, unlike the command enums where it is -1, so a default-initialized
			/// EnumModule reads as Unknown. Later members count up from 1 in declaration order, so
			/// inserting one renumbers everything after it.
			/// </summary>
			Unknown = 0,    // 不正値

			Controller,     // コントローラ
			Pumps,          // ポンプ
			OvenA,          // オーブンA
			OvenB,          // オーブンB
			OvenC,          // オーブンC
			OvenD,          // オーブンD
			Autosampler,    // オートサンプラ
			Subcon,         // サブコンA
			SubconB,        // サブコンB
			FLD_A,          // FLD A
			FLD_B,          // FLD B
			UVD_A,          // UVD A
			UVD_B,          // UVD B
		}

		/// <summary>
		/// コントローラのコマンド
		/// </summary>
		public enum EnumControllerCommand
		{
			/// <summary>
			/// Unknown is -1 so that the first real command can take 0. The values that follow
			/// increase by one in declaration order.
			/// </summary>
			Unknown = -1,   // 不正値

			Event = 0,      // イベント

			Start,          // 分析開始
			Stop,           // 分析停止
			Power,          // ポンプ
			PumpPurge,
		}

		/// <summary>
		///　ポンプのコマンド
		/// </summary>
		public enum EnumPumpCommand
		{
			Unknown = -1,   // 不正値

			/// <summary>
			/// The pumps A to D take 0 to 3 in this order. Reordering the members changes their
			/// numeric values.
			/// </summary>
			SV_PumpA = 0,   // ポンプA
			SV_PumpB,       // ポンプB
			SV_PumpC,       // ポンプC
			SV_PumpD,       // ポンプD
		}

		/// <summary>
		/// オーブンのイベント
		/// </summary>
		public enum EnumOvenCommand
		{
			Unknown = -1,   // 不正値
			/// <summary>
			/// Oven commands count from 0 in declaration order, so the two valve commands take 3
			/// and 4.
			/// </summary>
			OvenTemp = 0,   // オーブンの温度
			LinearTemp,     // リニア温調
			OvenOff,        // オーブンOFF

			CTO_Rvl,        // CTOバルブ
			CTO_Rvr,        // CTOバルブ
		}

		/// <summary>
		/// オートサンプラのイベント
		/// </summary>
		public enum EnumAutosamplerCommand
		{
			Unknown = -1,   // 不正値

			/// <summary>
			/// Rinse, Inject and Spurge take 0, 1 and 2. Any new member should be appended to keep
			/// the existing numbers.
			/// </summary>
			Rinse = 0,      // RINSE位置
			Inject,         // INJECT位置
			Spurge,         // SPURGE開始
		}

		/// <summary>
		/// サブコンのイベント
		/// </summary>
		public enum EnumSubconCommand
		{
			Unknown = -1,   // 不正値

			/// <summary>
			/// Valve positions A to D take 0 to 3, SolenoidValve takes 4 and DegassingUnitState
			/// takes 5.
			/// </summary>
			ValvePositionA = 0,     // バルブ位置A
			ValvePositionB,         // バルブ位置B
			ValvePositionC,         // バルブ位置C
			ValvePositionD,         // バルブ位置D
			SolenoidValve,          // ソレノイドバルブ
			DegassingUnitState,     // 脱気ユニット状態

		}

		/// <summary>
		/// FLDの分析条件
		/// </summary>
		public enum EnumFLDCommand
		{
			Unknown = -1,   // 不正値

			/// <summary>
			/// The FLD members count from 0 in declaration order, so Mark ends at 17. Inserting a
			/// member shifts every later value.
			/// </summary>
			ExWavelength = 0,   // 励起波長
			EmWavelength,       // 蛍光波長
			ExWavelength2Ch,    // 励起波長（2ch）
			EmWavelength2Ch,    // 蛍光波長（2ch）
			ExWavelength3Ch,    // 励起波長（3ch）
			EmWavelength3Ch,    // 蛍光波長（3ch）
			ExWavelength4Ch,    // 励起波長（4ch）
			EmWavelength4Ch,    // 蛍光波長（4ch）
			XeLamp,             // 光源
			Response,           // 応答時間
			CellTemp,           // セル温度
			Gain,               // レンジ
			Sensitivity,        // 感度
			RecorderRange,      // レコーダーモニター（アナログ出力レンジ）
			RecorderRange2Ch,   // レコーダーモニター（アナログ出力レンジ_２ｃｈ）
			RF_Plot,            // レコーダーモニター（アナログ出力波形選択）
			Zero,               // ゼロ点調整
			Mark,               // マーク出力

		}

		/// <summary>
		/// UVD/PDAの分析条件
		/// </summary>
		public enum EnumUVDCommand
		{
			Unknown = -1,   // 不正値

			/// <summary>
			/// The UVD members count from 0, so Mark ends at 10. Response and CellTemp share names
			/// with EnumFLDCommand but not their values.
			/// </summary>
			Wavelength1Ch = 0,  // 波長1
			Wavelength2Ch,      // 波長2
			Lamp,               // 重水素ランプ
			Response,           // 応答時間
			Polarity,           // レンジ
			CellTemp,           // セル温度
			Waste,              // 廃液先
			RecorderRange,      // レコーダーモニター（アナログ出力レンジ）
			SPD_Plot,           // レコーダーモニター（アナログ出力波形選択）
			Zero,               // ゼロ点調整
			Mark,               // マーク出力

		}

		/// <summary>
		/// ポンプの電源のON/OFFの選択肢一覧
		/// </summary>
		public static readonly string[] POWER_ON_OFF =
			{
				Properties.Resources.TimeProgram_Value_Power_Off,
				Properties.Resources.TimeProgram_Value_Power_On
			};

		/// <summary>
		/// UVDの応答時間の選択肢一覧
		/// </summary>
		public static readonly string[] RESPONSE_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_Response_NoFilter,
				Properties.Resources.TimeProgram_Value_Response_0p05,
				Properties.Resources.TimeProgram_Value_Response_0p1,
				Properties.Resources.TimeProgram_Value_Response_0p5,
				Properties.Resources.TimeProgram_Value_Response_1,
				Properties.Resources.TimeProgram_Value_Response_15,
				Properties.Resources.TimeProgram_Value_Response_2,
				Properties.Resources.TimeProgram_Value_Response_3,
				Properties.Resources.TimeProgram_Value_Response_6,
				Properties.Resources.TimeProgram_Value_Response_8,
				Properties.Resources.TimeProgram_Value_Response_10,


			};

		/// <summary>
		/// FLDのレンジ選択肢一覧
		/// </summary>
		public static readonly string[] GAIN_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_Gain_x1,
				Properties.Resources.TimeProgram_Value_Gain_x4,
				Properties.Resources.TimeProgram_Value_Gain_x16
			};

		/// <summary>
		/// FLDの感度の選択肢一覧
		/// </summary>
		public static readonly string[] SENSITIVITY_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_Sensitivity_High,
				Properties.Resources.TimeProgram_Value_Sensitivity_Medium,
				Properties.Resources.TimeProgram_Value_Sensitivity_Low
			};

		/// <summary>
		/// UVDのランプの選択肢一覧
		/// </summary>
		public static readonly string[] LAMP_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_UVD_Lamp_Off,
				Properties.Resources.TimeProgram_Value_UVD_Lamp_D2,
				Properties.Resources.TimeProgram_Value_UVD_Lamp_W,
				Properties.Resources.TimeProgram_Value_UVD_Lamp_D2_W,
			};

		/// <summary>
		/// UVDのレンジの選択肢一覧
		/// </summary>
		public static readonly string[] POLARITY_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_Polarity_Positive,
				Properties.Resources.TimeProgram_Value_Polarity_Negative
			};

		/// <summary>
		/// UVD/PDAの廃液先の選択肢一覧
		/// </summary>
		public static readonly string[] WASTE_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_Waste_Auto,
				Properties.Resources.TimeProgram_Value_Waste_Drain,
			};

		/// <summary>
		/// 脱気ユニットの選択肢一覧
		/// </summary>
		public static readonly string[] DEGASSING_UNIT_TEXTS =
			{
				Properties.Resources.TimeProgram_Value_DegassingUnit_Off,
				Properties.Resources.TimeProgram_Value_DegassingUnit_Purge,
				Properties.Resources.TimeProgram_Value_DegassingUnit_Operate,
			};
	}
}
