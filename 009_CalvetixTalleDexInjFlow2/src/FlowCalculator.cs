using System;


namespace Calvetix.TalleDex.InjFlow2
{
	/// <summary>
	/// 流量計算クラス
	/// </summary>
	public class FlowCalculator
	{
		/// <summary>
		/// 浮動小数点による乗除評価または演算式の評価した場合に発生する誤差
		/// </summary>
		private const float _flt_epsilon=1.19209290E-07f;	// 1.19209290E-07F

		/// <summary>
		/// P -> V計算
		/// </summary>
		/// <param name="dP">カラム注入口圧力[kPa]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>カラム流量[ml/min]</returns>
		public static double P_to_V(double dP, double dP0, 
			double dL, double dD, double dF, double dT, 
			short gasType, double dPx)
		{
			// A zero length or diameter returns -1 here, but 0 from the other conversions.
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0)))
				return -1;

			double dd = dD-(2*dF/1000);
			double fP_to_V = 0;

			// Bore in mm is multiplied by 100 before squaring, which sets the unit scale that
			// 0.216551 assumes.
			double P = Math.Pow(dd*100,2)/(dL);

			double visco = GetViscCoefficient(gasType, dT);							//系数4
			if(!ValueChecker.EqualsDouble(visco*(273 + dT),0))
				fP_to_V = P*Math.Pow(dd,2)*(dP+2*dP0+dPx)*(dP-dPx)*0.216551/(visco*(273 + dT));
			else
				return -1;

			if(Math.Abs(fP_to_V) < _flt_epsilon)
			{
				fP_to_V = 0;
			}
			return fP_to_V;
		}

		/// <summary>
		/// P -> U計算
		/// </summary>
		/// <param name="dP">カラム注入口圧力[kPa]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>カラム流量[ml/min]</returns>
		public static double P_to_U(double dP, double dP0, 
			double dL, double dD, double dF, double dT, 
			short gasType, double dPx)
		{
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0)))
				return 0;

			double dd = dD-(2*dF/1000);
			double fP_to_U = 0;

			double P = Math.Pow(dd*100,2)/(dL);

			double visco = GetViscCoefficient(gasType, dT);							//系数4
			// A zero pressure drop makes the denominator zero, so the result is 0 instead of a
			// division by zero.
			if(!ValueChecker.EqualsDouble(visco*(Math.Pow(dP+dP0,3)-Math.Pow(dPx+dP0,3)),0))
				fP_to_U = P*Math.Pow(Math.Pow(dP+dP0,2)-Math.Pow(dPx+dP0,2),2)*0.234375/(visco*(Math.Pow(dP+dP0,3)-Math.Pow(dPx+dP0,3)));
			else
				return 0;

			if(Math.Abs(fP_to_U) < _flt_epsilon)
			{
				fP_to_U = 0;
			}
			return fP_to_U;
		}

		/// <summary>
		/// U -> P計算
		/// </summary>
		/// <param name="dU">線速度[cm/sec]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>カラム注入口圧力[kPa]</returns>
		public static double U_to_P(double dU, double dP0, 
			double dL, double dD,  double dF, double dT, 
			short gasType, double dPx)
		{
			// Negative linear velocity is rejected with 0 instead of being solved.
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0))||(0 > dU))
				return 0;

			// decimal(lo,mid,hi,neg,scale) divides lo by 10^scale, so decimal(20,...,1) is 2.0,
			// decimal(10,...,true,1) is -1.0 and decimal(30,...,1) is 3.0.
			decimal	dec_U_to_P		= new decimal(0000000,0,0,false,1);			//戻り値
			decimal	dec_dP0			= (decimal)(Convert.ToDouble(dP0));
			decimal	dec_dPx			= (decimal)(Convert.ToDouble(dPx));
			decimal	dec_dd			= (decimal)(Convert.ToDouble(dD))-new decimal(20,0,0,false,1)*(decimal)Convert.ToDouble(dF)/new decimal(10000,0,0,false,1);
			decimal	dec_P			= dec_dd*new decimal(1000,0,0,false,1)*(dec_dd*new decimal(1000,0,0,false,1))/(decimal)Convert.ToDouble(dL);
			decimal dec_visco		= (decimal)Convert.ToDouble(GetViscCoefficient(gasType, dT));
			// 4266667 at scale 6 is 4.266667; paramA is the viscosity-weighted velocity term of
			// the cubic.
			decimal dec_paramA		= new decimal(4266667,0,0,false,6)*dec_visco*(decimal)Convert.ToDouble(dU)/dec_P;
			decimal dec_paramB		= new decimal(0000010,0,0,true,1)*(dec_dPx + dec_dP0)*(dec_dPx + dec_dP0 + dec_paramA);
			decimal dec_paramC		= (dec_dPx + dec_dP0)*dec_paramB;
			decimal dec_paramD		= dec_dPx + dec_dP0 -dec_paramA;
			decimal dec_paramE		= dec_paramB - dec_paramD*(dec_paramD/new decimal(0000030,0,0,false,1));
			decimal dec_paramF		= new decimal(0000020,0,0,false,1)*(dec_paramD/new decimal(0000030,0,0,false,1))*(dec_paramD/new decimal(0000030,0,0,false,1))*(dec_paramD/new decimal(0000030,0,0,false,1)) - dec_paramB*(dec_paramD/new decimal(0000030,0,0,false,1)) + dec_paramC;
			// Cardano discriminant (F/2)^2 + (E/3)^3; a tiny value is forced to 0 so the square
			// root is not of a slightly negative number.
			decimal dec_paramGSi	= ((dec_paramF/new decimal(0000020,0,0,false,1))*(dec_paramF/new decimal(0000020,0,0,false,1)) + (dec_paramE/new decimal(0000030,0,0,false,1))*(dec_paramE/new decimal(0000030,0,0,false,1))*(dec_paramE/new decimal(0000030,0,0,false,1)));
			if(Math.Abs((double)dec_paramGSi) < _flt_epsilon)
			{
				dec_paramGSi = new decimal(0000000,0,0,false,1);
			}
			// A clearly negative discriminant makes Math.Sqrt return NaN, and converting NaN to
			// decimal throws OverflowException.
			decimal dec_paramG		= (decimal)(System.Math.Sqrt((double)dec_paramGSi));
			// Math.Pow with exponent 1/3 returns NaN for a negative base, so only a non-negative
			// -F/2 ± G gives a real root here.
			decimal dec_paramH		= (decimal)(Math.Pow(Convert.ToDouble(new decimal(0000010,0,0,true,1)*dec_paramF/new decimal(0000020,0,0,false,1) + dec_paramG),1.0/3.0));
			decimal dec_paramI		= (decimal)(Math.Pow(Convert.ToDouble(new decimal(0000010,0,0,true,1)*dec_paramF/new decimal(0000020,0,0,false,1) - dec_paramG),1.0/3.0));

			// Root of the depressed cubic, shifted back by D/3, minus dP0, which turns absolute
			// pressure into gauge pressure.
			dec_U_to_P = dec_paramH + dec_paramI - dec_paramD/new decimal(0000030,0,0,false,1) - dec_dP0;

			double res = (double)dec_U_to_P;

			if(Math.Abs(res) < _flt_epsilon)
			{
				res = 0;
			}

			return res;
		}

		/// <summary>
		/// U -> V計算
		/// </summary>
		/// <param name="dU">線速度[cm/sec]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>カラム流量[ml/min]</returns>
		public static double U_to_V(double dU, double dP0, 
			double dL, double dD, double dF, double dT, 
			short gasType, double dPx)
		{
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0)))
				return 0;

			double dU_to_V = 0;
			double dP = 0;

			//P
			dP = U_to_P(dU, dP0, dL, dD, dF, dT, gasType, dPx);

			//V
			dU_to_V = P_to_V(dP, dP0, dL, dD, dF, dT, gasType, dPx);

			if(Math.Abs(dU_to_V) < _flt_epsilon)
			{
				dU_to_V = 0;
			}

			return dU_to_V;
		}

		/// <summary>
		/// V -> P計算
		/// </summary>
		/// <param name="dV">カラム流量[ml/min]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>カラム注入口圧力[kPa]</returns>
		public static double V_to_P(double dV, double dP0, 
			double dL, double dD, double dF, double dT, 
			short gasType, double dPx)
		{
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0)))
				return 0;

			double dd = dD-(2*dF/1000);
			double fVToP = 0;

			double P = Math.Pow(dd*100,2)/(dL);
			double visco = GetViscCoefficient(gasType, dT);	//系数4
			// A zero P*dd^2 returns 0, because the formula divides by it; dP0 of zero uses the form without dP0 in the denominator.
			if(!ValueChecker.EqualsDouble(P*Math.Pow(dd,2),0))
				fVToP = ValueChecker.EqualsDouble(dP0,0)
					? Math.Sqrt(Math.Pow(dPx,2) + visco * dV * (273 + dT) * 4.617849837 / (P * Math.Pow(dd, 2)))
					: dP0 * (Math.Sqrt(1 + (Math.Pow(dPx,2) + 2 * dPx * dP0 + visco * dV * (273 + dT) * 4.617849837 / (P * Math.Pow(dd, 2))) / Math.Pow(dP0, 2)) - 1);
			else
				return 0;

			if(Math.Abs(fVToP) < _flt_epsilon)
			{
				fVToP = 0;
			}

			return fVToP;
		}

		/// <summary>
		/// V -> U計算
		/// </summary>
		/// <param name="dV">カラム流量[ml/min]</param>
		/// <param name="dP0">背圧[kPa]</param>
		/// <param name="dL">カラム長さ[m]</param>
		/// <param name="dD">カラム内径[mm]</param>
		/// <param name="dF">液膜厚[μm]</param>
		/// <param name="dT">温度[℃]</param>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dPx">背圧以外の圧力</param>
		/// <returns>線速度[cm/sec]</returns>
		public static double V_to_U(double dV, double dP0, 
			double dL, double dD, double dF, double dT, 
			short gasType, double dPx)
		{
			if((ValueChecker.EqualsDouble(dL,0))||(ValueChecker.EqualsDouble(dD,0)))
				return 0;

			double dV_to_U = 0;
			double dP = 0;

			//P
			dP = V_to_P(dV, dP0, dL, dD, dF, dT, gasType, dPx);

			//U
			dV_to_U = P_to_U(dP, dP0, dL, dD, dF, dT, gasType, dPx);

			if(Math.Abs(dV_to_U) < _flt_epsilon)
			{
				dV_to_U = 0;
			}

			return dV_to_U;
		}

		/// <summary>
		/// GetViscCoefficient
		/// </summary>
		/// <param name="gasType">ガスの種類</param>
		/// <param name="dT">温度[℃]</param>
		/// <returns>エラー値</returns>
		public static double GetViscCoefficient(short gasType, double dT)
		{
			// An unknown gasType leaves viscosity 0, so P_to_V returns -1 and the HeartCut
			// formulas divide by zero.
			double fVisco = 0;
			switch(gasType)
			{
				case 0:	//GAS_TYPE_HE
					// Quadratic fit in Celsius temperature; helium at 0 C gives 18.6738.
					fVisco = (-8.329259699999999E-06) * Math.Pow(dT, 2) + 0.042040741 * dT + 18.673799;
					break;
				case 1:	//GAS_TYPE_N2
					fVisco = (-2.4351161E-05) * Math.Pow(dT, 2) + 0.04659664 * dT + 16.55857;
					break;
				case 2:	//GAS_TYPE_H2
					fVisco = (-1.1589983000000001E-05) * Math.Pow(dT, 2) + 0.021366838 * dT + 8.3138983;
					break;
				case 3:	//GAS_TYPE_AR
					fVisco = (-3.1349499000000006E-05) * Math.Pow(dT, 2) + 0.063860881 * dT + 20.903605;
					break;
			}

			return fVisco;
		}
	}
}
