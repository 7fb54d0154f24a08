namespace Calvetix.TalleDex.InjFlow2
{
	/// <summary>
	/// 圧力単位変換クラス
	/// </summary>
	public class PressConvertor
	{
		public PressConvertor()
		{
		}

		#region kPa_to
		/// <summary>
		/// 圧力単位変換：kPa -> bar
		/// </summary>
		/// <param name="dkPa">圧力[kPa]</param>
		/// <returns>圧力[bar]</returns>
		public static double kPa_to_bar(double dkPa)
		{
			//戻り値
			double dbar = 0.0;

			// 1 bar = 100 kPa exactly.
			dbar = (dkPa / 100);

			return dbar;
		}
		/// <summary>
		/// 圧力単位変換：kPa -> psi
		/// </summary>
		/// <param name="dkPa">圧力[kPa]</param>
		/// <returns>圧力[psi]</returns>
		public static double kPa_to_psi(double dkPa)
		{
			//戻り値
			double dpsi = 0.0;

			// 1 psi = 6.89476 kPa; this same factor is used in psi_to_kPa, so a round trip returns
			// the input.
			dpsi = dkPa / 6.89476;

			return dpsi;
		}
		/// <summary>
		/// 圧力単位変換：kPa -> kgf
		/// </summary>
		/// <param name="dkPa">圧力[kPa]</param>
		/// <returns>圧力[kgf]</returns>
		public static double kPa_to_kgf(double dkPa)
		{
			//戻り値
			double dkgf = 0.0;

			// 1 kPa = 0.01019716 kgf/cm^2; kgf_to_kPa divides by the same factor, so the two are
			// inverse.
			dkgf = dkPa * 0.01019716;

			return dkgf;
		}
		#endregion

		#region bar_to
		/// <summary>
		/// 圧力単位変換：bar -> kPa
		/// </summary>
		/// <param name="dbar">圧力[bar]</param>
		/// <returns>圧力[kPa]</returns>
		public static double bar_to_kPa(double dbar)
		{
			//戻り値
			double dkPa = 0.0;

			dkPa = dbar * 100;

			return dkPa;
		}
		/// <summary>
		/// 圧力単位変換：bar -> psi
		/// </summary>
		/// <param name="dbar">圧力[bar]</param>
		/// <returns>圧力[psi]</returns>
		public static double bar_to_psi(double dbar)
		{
			//戻り値
			double dpsi = 0.0;

			// Cross-unit conversions go through kPa, so only the kPa factors need to change.
			dpsi = kPa_to_psi(bar_to_kPa(dbar));

			return dpsi;
		}
		/// <summary>
		/// 圧力単位変換：bar -> kgf
		/// </summary>
		/// <param name="dbar">圧力[bar]</param>
		/// <returns>圧力[kgf]</returns>
		public static double bar_to_kgf(double dbar)
		{
			//戻り値
			double dkgf = 0.0;

			dkgf = kPa_to_kgf(bar_to_kPa(dbar));

			return dkgf;
		}
		#endregion

		#region psi_to
		/// <summary>
		/// 圧力単位変換：psi -> kPa
		/// </summary>
		/// <param name="dpsi">圧力[psi]</param>
		/// <returns>圧力[kPa]</returns>
		public static double psi_to_kPa(double dpsi)
		{
			//戻り値
			double dkPa = 0.0;

			dkPa = dpsi * 6.89476;

			return dkPa;
		}
		/// <summary>
		/// 圧力単位変換：psi -> bar
		/// </summary>
		/// <param name="dpsi">圧力[psi]</param>
		/// <returns>圧力[bar]</returns>
		public static double psi_to_bar(double dpsi)
		{
			//戻り値
			double dbar = 0.0;

			dbar = kPa_to_bar(psi_to_kPa(dpsi));

			return dbar;
		}
		/// <summary>
		/// 圧力単位変換：psi -> kgf
		/// </summary>
		/// <param name="dpsi">圧力[psi]</param>
		/// <returns>圧力[kgf]</returns>
		public static double psi_to_kgf(double dpsi)
		{
			//戻り値
			double dkgf = 0.0;

			dkgf = kPa_to_kgf(psi_to_kPa(dpsi));

			return dkgf;
		}
		#endregion

		#region kgf_to
		/// <summary>
		/// 圧力単位変換：kgf -> kPa
		/// </summary>
		/// <param name="dkgf">圧力[kgf]</param>
		/// <returns>圧力[kPa]</returns>
		public static double kgf_to_kPa(double dkgf)
		{
			//戻り値
			double dkPa = 0.0;

			dkPa = dkgf / 0.01019716;

			return dkPa;
		}
		/// <summary>
		/// 圧力単位変換：kgf -> bar
		/// </summary>
		/// <param name="dkgf">圧力[kgf]</param>
		/// <returns>圧力[bar]</returns>
		public static double kgf_to_bar(double dkgf)
		{
			//戻り値
			double dbar = 0.0;

			dbar = kPa_to_bar(kgf_to_kPa(dkgf));

			return dbar;
		}
		/// <summary>
		/// 圧力単位変換：kgf -> psi
		/// </summary>
		/// <param name="dkgf">圧力[kgf]</param>
		/// <returns>圧力[psi]</returns>
		public static double kgf_to_psi(double dkgf)
		{
			//戻り値
			double dpsi = 0.0;

			dpsi = kPa_to_psi(kgf_to_kPa(dkgf));

			return dpsi;
		}
		#endregion
	}
}
