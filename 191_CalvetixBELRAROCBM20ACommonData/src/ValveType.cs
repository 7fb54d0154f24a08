/*
 * Maps valve model enums to localized display strings taken from the resource file, with one
 * static switch per valve family. Each method starts from an empty string and overwrites it only
 * for a listed model, so an unlisted value returns string.Empty.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
	public class ValveType
	{
		/// <summary>
		/// The private constructor prevents instances; only the static lookups are used.
		/// </summary>
		private ValveType()
		{
		}

		/// <summary>  
		/// ソレノイドバルブの種類に対応する表示文字列を取得する。
		/// </summary>  
		/// <param name="solenoidValveModel">ソレノイドバルブの種類</param>
		/// <returns>ソレノイドバルブの表示文字列</returns>  
		public static string GetSolenoidValveText(EnumSolenoidValveType solenoidValveModel)
		{
			string ret = string.Empty;

			// Of the two solenoid lookups, only this one lists LPGEUnit and RSV30A. Its texts come
			// from the SolenoidValve_ resource keys, while GetSubControllerSolenoidValveName reads
			// SolenoidValveType_ keys.
			switch (solenoidValveModel)
			{
				case EnumSolenoidValveType.None:
					ret = Properties.Resources.SolenoidValve_None;
					break;

				case EnumSolenoidValveType.LPGEUnit:
					ret = Properties.Resources.SolenoidValve_LPGE_Unit;
					break;

				case EnumSolenoidValveType.FCV10AL:
					ret = Properties.Resources.SolenoidValve_FCV_10AL;
					break;

				case EnumSolenoidValveType.FCV10ALvp:
					ret = Properties.Resources.SolenoidValve_FCV_10ALvp;
					break;

				case EnumSolenoidValveType.FCV11AL:
					ret = Properties.Resources.SolenoidValve_FCV_11AL;
					break;

				case EnumSolenoidValveType.FCV11ALS:
					ret = Properties.Resources.SolenoidValve_FCV_11ALS;
					break;

				case EnumSolenoidValveType.FCV15AL:
					ret = Properties.Resources.SolenoidValve_FCV_15AL;
					break;

				case EnumSolenoidValveType.RSV30A:
					ret = Properties.Resources.SolenoidValve_ReservoirSwitchingValve30A;
					break;

				default:
					break;
			}

			return ret;
		}

		/// <summary>
		/// オーブンのバルブの種類に対応する表示文字列を取得する。
		/// </summary>
		/// <param name="valveType">オーブンのバルブの種類</param>
		/// <returns>表示文字列</returns>
		public static string GetValveTypeText(EnumOvenValveType valveType)
		{
			string text = string.Empty;

			switch (valveType)
			{
				// The oven lookup has its own None text, while the two-position, six-position and
				// subcontroller lookups all share Type_None.
				case EnumOvenValveType.None:
					text = Properties.Resources.ValveType_None;
					break;

				case EnumOvenValveType.FCV12AH:
					text = Properties.Resources.ValveType_FCV_12AH;
					break;

				case EnumOvenValveType.FCV14AH:
					text = Properties.Resources.ValveType_FCV_14AH;
					break;

				case EnumOvenValveType.FCV32AH:
					text = Properties.Resources.ValveType_FCV_32AH;
					break;

				default:
					break;
			}

			return text;
		}

		/// <summary>
		/// 2ポジションバルブの表示名を取得する。
		/// </summary>
		/// <param name="valve">2ポジションバルブの種類</param>
		/// <returns>2ポジションバルブの表示名</returns>
		public static string GetTwoPosValveName(EnumTwoValveType valve)
		{
			string name = string.Empty;

			switch (valve)
			{
				case EnumTwoValveType.None:
					name = Properties.Resources.Type_None;
					break;

				// FCV12AH and FCV32AH read TwoPosValveType_ keys here, separate from the
				// ValveType_ keys the oven lookup uses for the same models.
				case EnumTwoValveType.FCV12AH:
					name = Properties.Resources.TwoPosValveType_FCV_12AH;
					break;

				case EnumTwoValveType.FCV32AH:
					name = Properties.Resources.TwoPosValveType_FCV_32AH;
					break;

				default:
					break;
			}

			return name;
		}

		/// <summary>
		/// 6ポジションバルブの表示名を取得する。
		/// </summary>
		/// <param name="valve">6ポジションバルブの種類</param>
		/// <returns>6ポジションバルブの表示名</returns>
		public static string GetSixPosValveName(EnumSixValveType valve)
		{
			string name = string.Empty;

			switch (valve)
			{
				case EnumSixValveType.None:
					name = Properties.Resources.Type_None;
					break;

				case EnumSixValveType.FCV13AL:
					name = Properties.Resources.SixPosValveType_FCV_13AL;
					break;

				// FCV14AH appears both here and in the oven lookup, but each reads a different
				// resource key, so the two texts can differ.
				case EnumSixValveType.FCV14AH:
					name = Properties.Resources.SixPosValveType_FCV_14AH;
					break;

				default:
					break;
			}

			return name;
		}

		/// <summary>
		/// (SUBCON)ソレノイドバルブの表示名を取得する。
		/// </summary>
		/// <param name="valve">サブコントローラのソレノイドバルブの種類</param>
		/// <returns>ソレノイドバルブの表示名</returns>
		public static string GetSubControllerSolenoidValveName(EnumSubControllerSolenoidValveType valve)
		{
			string name = string.Empty;

			switch (valve)
			{
				case EnumSubControllerSolenoidValveType.None:
					name = Properties.Resources.Type_None;
					break;

				// This list covers FCV10AL, FCV10ALvp, FCV11AL, FCV11ALS and FCV15AL; it has no
				// LPGEUnit or RSV30A case.
				case EnumSubControllerSolenoidValveType.FCV10AL:
					name = Properties.Resources.SolenoidValveType_FCV_10AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV10ALvp:
					name = Properties.Resources.SolenoidValveType_FCV_10ALvp;
					break;

				case EnumSubControllerSolenoidValveType.FCV11AL:
					name = Properties.Resources.SolenoidValveType_FCV_11AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV11ALS:
					name = Properties.Resources.SolenoidValveType_FCV_11ALS;
					break;

				case EnumSubControllerSolenoidValveType.FCV15AL:
					name = Properties.Resources.SolenoidValveType_FCV_15AL;
					break;

				// Any other value, including an out-of-range integer cast to the enum, returns the
				// empty string.
				default:
					break;
			}

			return name;
		}
	}
}
