/*
 * Translates solenoid valve positions between display text and numeric setting, using a pair of
 * parallel arrays for each valve model. The text at index i of a POSSIBLES_SV_ array belongs to
 * the number at index i of the matching POSSIBLES_SVVALUE_ array, so each pair must keep the same
 * length and order. Parse overloads go from text to number, and ToString overloads go the other
 * way. Each lookup is a linear scan that returns the first match, and falls back to element 0 of
 * the result array when nothing matches.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
	/// <summary>  
	/// ソレノイドバルブの位置を表す文字列と設定値を相互に変換するクラス。
	/// </summary>  
	/// <remarks> 
	/// バルブの種類により、選択できる位置の文字列と対応する設定値が異なる。
	/// </remarks>  
	public class ValveValue
	{
		/// <summary>
		/// Unlike the other tables, these settings start at 1, so text that is not found parses to
		/// 1 rather than 0.
		/// </summary>
		private static readonly string[] POSSIBLES_SV_FCV10AL = { "A", "B", "C", "D" };
		private static readonly int[] POSSIBLES_SVVALUE_FCV10AL = { 1, 2, 3, 4 };

		private static readonly string[] POSSIBLES_SV_FCV11AL = { "A-A-A", "A-A-B", "A-B-A", "A-B-B", "B-A-A", "B-A-B", "B-B-A", "B-B-B" };
		/// <summary>
		/// Within each value array the numbers are distinct, so ToString maps a setting back to one
		/// text. For example, "A-B-B" is at index 3, parses to 23, and 23 turns back into "A-B-B".
		/// </summary>
		private static readonly int[] POSSIBLES_SVVALUE_FCV11AL = { 0, 3, 2, 23, 1, 13, 12, 123 };

		private static readonly string[] POSSIBLES_SV_FCV11ALS = { "A", "B" };
		private static readonly int[] POSSIBLES_SVVALUE_FCV11ALS = { 0, 1 };


		private static readonly string[] POSSIBLES_SV_FCV15AL = { "A", "B", "A(On)", "B(On)" };
		private static readonly int[] POSSIBLES_SVVALUE_FCV15AL = { 0, 1, 3, 13 };

		/// <summary>
		/// 指定されたバルブの種類で、位置の文字列に対応する設定値を取得する。
		/// </summary>
		/// <param name="fcvType">バルブの種類　1：FCV11AL、それ以外：FCV10AL</param>
		/// <param name="value">バルブ位置の文字列</param>
		/// <returns>対応する設定値（見つからない場合は先頭の設定値）</returns>
		public static int Parse(int fcvType, string value)
		{
			string[] possers_sv = null;
			string[] possers_sv_15al = null;
			int[] possers_sv_value = null;
			int[] possers_sv_value_15al = null;

			// Only fcvType 1 chooses the FCV11AL table and also enables a second search of the
			// FCV15AL table; every other number uses the FCV10AL table alone.
			switch (fcvType)
			{
				case 1:
					possers_sv = POSSIBLES_SV_FCV11AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV11AL;
					possers_sv_15al = POSSIBLES_SV_FCV15AL;
					possers_sv_value_15al = POSSIBLES_SVVALUE_FCV15AL;
					break;

				default:
					possers_sv = POSSIBLES_SV_FCV10AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV10AL;
					break;
			}

			for (int i = 0; i < possers_sv.Length; i++)
			{
				// string == compares ordinally and case-sensitively, so "a" does not match "A". A
				// null value matches no entry and gets the fallback.
				if (possers_sv[i] == value)
				{
					return possers_sv_value[i];
				}
			}

			// FCV15ALの候補からも検索する
			if (possers_sv_15al != null)
			{
				// Reached only for fcvType 1 when no FCV11AL text matched. "A(On)" then gives 3,
				// which is also the FCV11AL setting of "A-A-B". Plain "A" gives 0, because no
				// FCV11AL text is a single letter.
				for (int i = 0; i < possers_sv_15al.Length; i++)
				{
					if (possers_sv_15al[i] == value)
					{
						return possers_sv_value_15al[i];
					}
				}
			}

			// The fallback always comes from the primary table: 1 for the FCV10AL table, 0 for
			// FCV11AL.
			return possers_sv_value[0];
		}

		/// <summary>
		/// ソレノイドバルブの位置の文字列を設定値に変換する。
		/// </summary>
		/// <param name="valveType">ソレノイドバルブの種類</param>
		/// <param name="value">文字列</param>
		/// <returns>対応する設定値（見つからない場合は先頭の設定値）</returns>
		public static int Parse(EnumSolenoidValveType valveType, string value)
		{
			string[] possers = null;
			int[] possers_sv_value = null;

			// None, LPGEUnit and both FCV10 models share the A to D table, and RSV30A shares the
			// two-entry FCV11ALS table.
			switch (valveType)
			{
				case EnumSolenoidValveType.None:
				case EnumSolenoidValveType.LPGEUnit:
				case EnumSolenoidValveType.FCV10AL:
				case EnumSolenoidValveType.FCV10ALvp:
					possers = POSSIBLES_SV_FCV10AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV10AL;
					break;

				case EnumSolenoidValveType.FCV11AL:
					possers = POSSIBLES_SV_FCV11AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV11AL;
					break;

				case EnumSolenoidValveType.FCV11ALS:
				case EnumSolenoidValveType.RSV30A:
					possers = POSSIBLES_SV_FCV11ALS;
					possers_sv_value = POSSIBLES_SVVALUE_FCV11ALS;
					break;

				case EnumSolenoidValveType.FCV15AL:
					possers = POSSIBLES_SV_FCV15AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV15AL;
					break;

				default:
					break;
			}


			for (int i = 0; i < possers.Length; i++)
			{
				if (possers[i] == value)
				{
					return possers_sv_value[i];
				}
			}

			// Unknown text gets the first setting of the chosen table, so "Z" on FCV11ALS gives 0,
			// the same as "A".
			return possers_sv_value[0];
		}

		/// <summary>
		/// サブコントローラのソレノイドバルブの位置の文字列を設定値に変換する。
		/// </summary>
		/// <param name="valveType">サブコントローラのソレノイドバルブの種類</param>
		/// <param name="value">文字列</param>
		/// <returns>対応する設定値（見つからない場合は先頭の設定値）</returns>
		public static int Parse(EnumSubControllerSolenoidValveType valveType, string value)
		{
			string[] possers = null;
			int[] possers_sv_value = null;

			// Same table choice as the EnumSolenoidValveType overload, except that no LPGEUnit or
			// RSV30A case is listed.
			switch (valveType)
			{

				case EnumSubControllerSolenoidValveType.None:
				case EnumSubControllerSolenoidValveType.FCV10AL:
				case EnumSubControllerSolenoidValveType.FCV10ALvp:
					possers = POSSIBLES_SV_FCV10AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV10AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV11AL:
					possers = POSSIBLES_SV_FCV11AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV11AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV11ALS:
					possers = POSSIBLES_SV_FCV11ALS;
					possers_sv_value = POSSIBLES_SVVALUE_FCV11ALS;
					break;

				case EnumSubControllerSolenoidValveType.FCV15AL:
					possers = POSSIBLES_SV_FCV15AL;
					possers_sv_value = POSSIBLES_SVVALUE_FCV15AL;
					break;

				default:
					break;
			}


			for (int i = 0; i < possers.Length; i++)
			{
				if (possers[i] == value)
				{
					return possers_sv_value[i];
				}
			}

			return possers_sv_value[0];
		}


		/// <summary>  
		/// 指定された<paramref name="valveType"/>と<paramref name="value"/>値から、バルブ位置の文字列を取得する。  
		/// </summary>  
		/// <param name="valveType">ソレノイドバルブの種類</param>  
		/// <param name="value">バルブ位置の設定値</param>  
		/// <returns>バルブ位置の文字列（見つからない場合は先頭の文字列）</returns>  
		public static string ToString(EnumSolenoidValveType valveType, int value)
		{
			string[] possers = null;
			int[] possersValue = null;

			switch (valveType)
			{
				case EnumSolenoidValveType.None:
				case EnumSolenoidValveType.LPGEUnit:
				case EnumSolenoidValveType.FCV10AL:
				case EnumSolenoidValveType.FCV10ALvp:
					// FALL THROUGH
					possers = POSSIBLES_SV_FCV10AL;
					possersValue = POSSIBLES_SVVALUE_FCV10AL;
					break;

				case EnumSolenoidValveType.FCV11AL:
					possers = POSSIBLES_SV_FCV11AL;
					possersValue = POSSIBLES_SVVALUE_FCV11AL;
					break;

				case EnumSolenoidValveType.FCV11ALS:
				case EnumSolenoidValveType.RSV30A:
					possers = POSSIBLES_SV_FCV11ALS;
					possersValue = POSSIBLES_SVVALUE_FCV11ALS;
					break;

				case EnumSolenoidValveType.FCV15AL:
					possers = POSSIBLES_SV_FCV15AL;
					possersValue = POSSIBLES_SVVALUE_FCV15AL;
					break;

				default:
					break;
			}

			// The search matches the setting and returns the text at the same index: FCV15AL with
			// 13 gives "B(On)".
			for (int i = 0; i < possers.Length; i++)
			{
				if (possersValue[i] == value)
				{
					return possers[i];
				}
			}

			// A setting not in the table gives the first text, so 99 on FCV10AL gives "A". The
			// result cannot tell an unknown value from the first position.
			return possers[0];
		}

		/// <summary>  
		/// 指定された<paramref name="valveType"/>と<paramref name="value"/>値から、バルブ位置の文字列を取得する。  
		/// </summary>  
		/// <param name="valveType">サブコントローラのソレノイドバルブの種類</param>  
		/// <param name="value">バルブ位置の設定値</param>  
		/// <returns>バルブ位置の文字列（見つからない場合は先頭の文字列）</returns>  
		public static string ToString(EnumSubControllerSolenoidValveType valveType, int value)
		{
			string[] possers = null;
			int[] possersValue = null;

			switch (valveType)
			{
				case EnumSubControllerSolenoidValveType.None:
				case EnumSubControllerSolenoidValveType.FCV10AL:
				case EnumSubControllerSolenoidValveType.FCV10ALvp:
					// FALL THROUGH
					possers = POSSIBLES_SV_FCV10AL;
					possersValue = POSSIBLES_SVVALUE_FCV10AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV11AL:
					possers = POSSIBLES_SV_FCV11AL;
					possersValue = POSSIBLES_SVVALUE_FCV11AL;
					break;

				case EnumSubControllerSolenoidValveType.FCV11ALS:
					possers = POSSIBLES_SV_FCV11ALS;
					possersValue = POSSIBLES_SVVALUE_FCV11ALS;
					break;

				case EnumSubControllerSolenoidValveType.FCV15AL:
					possers = POSSIBLES_SV_FCV15AL;
					possersValue = POSSIBLES_SVVALUE_FCV15AL;
					break;

				default:
					break;
			}

			// Mirrors the ToString overload above for subcontroller valve types, with the same
			// fallback to the first text.
			for (int i = 0; i < possers.Length; i++)
			{
				if (possersValue[i] == value)
				{
					return possers[i];
				}
			}

			return possers[0];
		}
	}
}
