/*
 * Converts pressure values between kgf, psi, MPa and bar, and time values between minutes,
 * centiminutes, seconds and milliseconds. It also maps a pressure unit to its display string. Both
 * pressure converters go through kgf: the input is scaled to kgf, then turned into the target unit
 * and rounded. ConvertPressureUnitCbm uses OLDPSI whenever psi is on either side and hands every
 * other pair to ConvertPressureUnit.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
	using System;

	/// <summary>
	/// 単位変換のクラス
	/// </summary>
	public class UnitConverter
	{
		/// <summary>
		/// D_PSI is not used as a number: its four bytes are read back as a float, in the machine's
		/// byte order, to form OLDPSI.
		/// </summary>
		private const uint D_PSI = 1097046216;

		/// <summary>
		/// Each factor is kgf per unit of the source unit, so kgf = factor × value, and converting
		/// the other way divides by the same factor.
		/// </summary>
		private static readonly double PSI2KGF = 0.07031;
		private static readonly double MPA2KGF = 10.2;
		private static readonly double BAR2KGF = 1.02;

		// 最大圧力の上限値
		internal static readonly int MAX_PMAX_KGF = 1326;
		internal static readonly int MAX_PMAX_PSI = 19000;

		// 旧方式のpsi変換係数（1kgfあたりのpsi値）
		private static readonly double OLDPSI = BitConverter.ToSingle(BitConverter.GetBytes(D_PSI), 0);

		/// <summary>
		/// The private constructor prevents instances, so callers use only the static members.
		/// </summary>
		private UnitConverter()
		{
		}

		/// <summary>
		/// 圧力の単位変換
		/// </summary>
		/// <param name="baseValue">変換元の値</param>
		/// <param name="baseUnit">変換元の単位</param>
		/// <param name="targetUnit">変換先の単位</param>
		/// <param name="isRound">四捨五入するかどうか</param>
		/// <returns>変換後の値</returns>
		public static double ConvertPressureUnit(double baseValue, EnumPressureUnitType baseUnit, EnumPressureUnitType targetUnit, bool isRound = true)
		{
			// Equal units return the input untouched, so neither the psi cap nor rounding is
			// applied.
			if (baseUnit == targetUnit)
			{
				return baseValue;
			}

			double kgf = 0;
			double target = 0;

			// kgfに変換
			switch (baseUnit)
			{
				case EnumPressureUnitType.Unit_kgf:
					kgf = baseValue;
					break;
				case EnumPressureUnitType.Unit_psi:
					// Only psi input is capped: 20000 psi × 0.07031 = 1406.2 kgf, which is cut to
					// 1326 kgf. MPa and bar inputs have no limit.
					kgf = PSI2KGF * baseValue;

					// 上限値を超える場合は上限値に揃える
					if (MAX_PMAX_KGF < kgf)
					{
						kgf = MAX_PMAX_KGF;
					}

					break;
				case EnumPressureUnitType.Unit_MPa:
					kgf = MPA2KGF * baseValue;
					break;
				case EnumPressureUnitType.Unit_bar:
					kgf = BAR2KGF * baseValue;
					break;
				// An unlisted source unit leaves kgf at 0, so the result is 0 whatever the input.
				default:
					break;
			}

			// kgfから変換
			switch (targetUnit)
			{
				case EnumPressureUnitType.Unit_kgf:
					target = kgf;

					// 四捨五入
					if (isRound)
					{
						target = Math.Round(target, 2, MidpointRounding.AwayFromZero);
					}

					break;
				case EnumPressureUnitType.Unit_psi:
					// With isRound true, psi is rounded to a whole number and the other units to
					// two decimals, with midpoints rounded away from zero. Example: 10 MPa → 102
					// kgf → 102 / 0.07031 ≈ 1450.72 → 1451 psi.
					target = kgf / PSI2KGF;

					// 四捨五入
					if (isRound)
					{
						target = Math.Round(target, MidpointRounding.AwayFromZero);
					}

					break;
				case EnumPressureUnitType.Unit_MPa:
					target = kgf / MPA2KGF;

					// 四捨五入
					if (isRound)
					{
						target = Math.Round(target, 2, MidpointRounding.AwayFromZero);
					}

					break;
				case EnumPressureUnitType.Unit_bar:
					target = kgf / BAR2KGF;

					// 四捨五入
					if (isRound)
					{
						target = Math.Round(target, 2, MidpointRounding.AwayFromZero);
					}

					break;
				default:
					break;
			}

			return target;
		}

		/// <summary>
		/// 圧力の単位変換(CBM-20A用)。psiが関係する変換では旧方式の係数OLDPSIを使用する。
		/// </summary>
		/// <param name="baseValue">変換元の値</param>
		/// <param name="baseUnit">変換元の単位</param>
		/// <param name="targetUnit">変換先の単位</param>
		/// <returns>変換後の値</returns>
		public static double ConvertPressureUnitCbm(double baseValue, EnumPressureUnitType baseUnit, EnumPressureUnitType targetUnit)
		{
			if (baseUnit == targetUnit)
			{
				return baseValue;
			}

			// psiが関係しない場合は通常の変換を行う
			if (baseUnit != EnumPressureUnitType.Unit_psi && targetUnit != EnumPressureUnitType.Unit_psi)
			{
				// With psi on neither side, the general converter runs with isRound left at true,
				// so results match it exactly.
				return ConvertPressureUnit(baseValue, baseUnit, targetUnit);
			}

			double kgf = 0;
			double target = 0;

			// kgfに変換
			switch (baseUnit)
			{
				case EnumPressureUnitType.Unit_kgf:
					kgf = baseValue;
					break;

				case EnumPressureUnitType.Unit_psi:
					// psi input is divided by OLDPSI here instead of being multiplied by PSI2KGF,
					// and no 1326 kgf cap is applied.
					kgf = baseValue / OLDPSI;
					break;

				case EnumPressureUnitType.Unit_MPa:
					kgf = MPA2KGF * baseValue;
					break;

				case EnumPressureUnitType.Unit_bar:
					kgf = BAR2KGF * baseValue;
					break;

				default:
					break;
			}

			// kgfから変換
			switch (targetUnit)
			{
				case EnumPressureUnitType.Unit_kgf:
					target = kgf;
					// Rounding here does not depend on a flag: two decimals for kgf, MPa and bar,
					// and whole numbers for psi.
					target = Math.Round(target, 2, MidpointRounding.AwayFromZero);
					break;

				case EnumPressureUnitType.Unit_psi:
					target = kgf * OLDPSI;
					target = Math.Round(target, MidpointRounding.AwayFromZero);
					break;

				case EnumPressureUnitType.Unit_MPa:
					target = kgf / MPA2KGF;
					target = Math.Round(target, 2, MidpointRounding.AwayFromZero);
					break;

				case EnumPressureUnitType.Unit_bar:
					target = kgf / BAR2KGF;
					target = Math.Round(target, 2, MidpointRounding.AwayFromZero);

					break;

				default:
					break;
			}

			return target;
		}



		/// <summary>
		/// 分をミリ秒に変換する
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>変換後の値</returns>
		public static int MIN2MSEC(double value)
		{
			// The minutes are first rounded to whole centiminutes, so the result is a multiple of
			// 600 ms: 0.125 min → 12.5 + 0.5 = 13 → 7800 ms, not 7500. The cast truncates toward
			// zero, so adding 0.5 rounds half up only for non-negative input.
			return ((int)((value * 100) + 0.5)) * 600;
		}

		/// <summary>
		/// MIN2CMIN
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>MIN2CMIN</returns>
		public static int MIN2CMIN(double value)
		{
			// Same rounding as MIN2MSEC without the scaling to milliseconds: 0.125 min → 13.
			return (int)((value * 100) + 0.5);
		}

		/// <summary>
		/// MSEC2MIN
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>MSEC2MIN</returns>
		public static double MSEC2MIN(int value)
		{
			// 90000 ms → 1.5 min; the 60000.0 divisor keeps the division in floating point.
			return (value / 60000.0);
		}

		/// <summary>
		/// CMIN2MIN
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>CMIN2MIN</returns>
		public static double CMIN2MIN(int value)
		{
			return (value / 100.0);
		}

		/// <summary>
		/// MSEC2CMIN
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>MSEC2CMIN</returns>
		public static int MSEC2CMIN(int value)
		{
			// Integer division drops the remainder: 1000 ms → 1 centiminute, and 599 ms → 0.
			return (value / 600);
		}

		/// <summary>
		/// CMIN2MSEC
		/// </summary>
		/// <param name="value">値</param>
		/// <returns>CMIN2MSEC</returns>
		public static int CMIN2MSEC(int value)
		{
			// One centiminute is 0.6 s, so 5 → 3000 ms.
			return (value * 600);
		}

		/// <summary>
		/// Example: 0.0625 s → 62.5 + 0.5 = 63 ms.
		/// </summary>
		public static int SEC2MSEC(double value)
		{
			return (int)((value * 1000) + 0.5); // 1000倍して四捨五入
		}

		/// <summary>
		/// 圧力の単位文字列を取得する
		/// </summary>
		/// <param name="pressureUnitType">圧力単位の種類</param>
		/// <returns>圧力単位に対応する文字列</returns>
		public static string GetPressureUnitType(EnumPressureUnitType pressureUnitType)
		{
			// An unlisted unit returns this empty string.
			string text = string.Empty;

			switch (pressureUnitType)
			{
				case EnumPressureUnitType.Unit_kgf:
					text = Properties.Resources.PressureUnitType_kgf;
					break;
				case EnumPressureUnitType.Unit_psi:
					text = Properties.Resources.PressureUnitType_psi;
					break;
				case EnumPressureUnitType.Unit_MPa:
					text = Properties.Resources.PressureUnitType_MPa;
					break;
				case EnumPressureUnitType.Unit_bar:
					text = Properties.Resources.PressureUnitType_bar;
					break;
				default:
					break;
			}

			return text;
		}

		/// <summary>
		/// 指定された単位の圧力単位表示文字列を取得します。
		/// </summary>
		/// <param name="pressureUnit">圧力単位</param>
		/// <returns>指定された単位の圧力単位表示文字列</returns>
		public static string GetPressureUnitText(int pressureUnit)
		{
			// Same mapping as GetPressureUnitType, but the raw int is compared against the enum
			// values; any other number gives an empty string.
			string pressureText = string.Empty;

			switch (pressureUnit)
			{
				case (int)EnumPressureUnitType.Unit_kgf:
					pressureText = Properties.Resources.PressureUnitType_kgf;
					break;
				case (int)EnumPressureUnitType.Unit_psi:
					pressureText = Properties.Resources.PressureUnitType_psi;
					break;
				case (int)EnumPressureUnitType.Unit_MPa:
					pressureText = Properties.Resources.PressureUnitType_MPa;
					break;
				case (int)EnumPressureUnitType.Unit_bar:
					pressureText = Properties.Resources.PressureUnitType_bar;
					break;
				default:
					break;
			}

			return pressureText;
		}
	}
}
