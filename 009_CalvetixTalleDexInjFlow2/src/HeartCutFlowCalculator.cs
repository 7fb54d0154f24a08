/*
 * Solves the gas pressures and the split ratio of a two-column heart-cut flow network. A COM
 * client first sets temperatures, gas type and pressures through the properties, and column and
 * restrictor geometry through the Set methods, then calls Recalculate. Recalculate turns every
 * column and restrictor into a dd^4/L factor and solves the pressure after column 1 (_px1) and
 * after restrictor 1 (_px2). It then sets Recovery to the share of column 1 flow that passes
 * restrictor 1. Each flow term is weight*(Pa²−Pb²) on absolute pressures, and the weight is
 * factor/((273+T)*viscosity).
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.TalleDex.InjFlow2
{
	/// <summary>
	/// ハートカット計算式を含んだクラス
	/// </summary>

	[Guid("F2BA2E28-D6E6-45c3-867B-D21B578B8098")]
	[ComVisible(true),InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IHeartCutFlowCalculator
	{
		/// <summary>
		/// 回収率[%] プロパティ
		/// </summary>
		float Recovery{get;}
		/// <summary>
		/// オーブン温度[℃] プロパティ
		/// </summary>
		float OvenTemp{get; set;}
		/// <summary>
		/// 室温[℃] プロパティ
		/// </summary>
		float RoomTemp{get; set;}
		/// <summary>
		/// ガスの種類 プロパティ
		/// </summary>
		short GasType{get; set;}
		/// <summary>
		/// キャリアガス圧力[kPa] プロパティ
		/// </summary>
		float CarrierPress{get; set;}
		/// <summary>
		/// APCガス圧力[kPa] プロパティ
		/// </summary>
		float APCPress{get; set;}
		/// <summary>
		/// 検出器負荷圧力(カラム1)[kPa] プロパティ
		/// </summary>
		float Det1Press{get; set;}
		/// <summary>
		/// 検出器負荷圧力(カラム2)[kPa] プロパティ
		/// </summary>
		float Det2Press{get; set;}
		/// <summary>
		/// 大気圧[kPa] プロパティ
		/// </summary>
		float AtmPress{get; set;}

		/// <summary>
		/// カラム1情報設定
		/// </summary>
		/// <param name="length">長さ[m]</param>
		/// <param name="diameter">内径[mm]</param>
		/// <param name="filmThick">フィルム厚[μm]</param>
		/// <returns>true:成功,false:失敗</returns>
		[PreserveSig]
		bool Set1stColumnInfo(float length, float diameter, float filmThick);

		/// <summary>
		/// カラム2情報設定
		/// </summary>
		/// <param name="length">長さ[m]</param>
		/// <param name="diameter">内径[mm]</param>
		/// <param name="filmThick">フィルム厚[μm]</param>
		/// <returns>true:成功,false:失敗</returns>
		[PreserveSig]
		bool Set2ndColumnInfo(float length, float diameter, float filmThick);

		/// <summary>
		/// 抵抗情報設定
		/// </summary>
		/// <param name="ch">チャンネル番号</param>
		/// <param name="length">長さ[m]</param>
		/// <param name="diameter">内径[mm]</param>
		/// <returns>true:成功,false:失敗</returns>
		[PreserveSig]
		bool SetRestrictInfo(short ch, float length, float diameter);

		/// <summary>
		/// 計算
		/// </summary>
		/// <returns>CalcResult</returns>
		[PreserveSig]
		CalcResult Recalculate();
	}

	/// <summary>
	/// 計算結果
	/// </summary>
	public enum CalcResult
	{
		/// <summary>
		/// 計算した
		/// </summary>
		Calculated = 0,
		/// <summary>
		/// 計算しなかった
		/// </summary>
		Notcalculated = 1,
		/// <summary>
		/// ブリードがゼロになったり負になった場合 E_FAIL(HRESULT)
		/// </summary>
		Failed = unchecked((int)0x80004005),
		/// <summary>
		/// ハートカットレコードのメソッドを呼び出して、引数が範囲外であった場合
		/// E_INVALIDARG(HRESULT)
		/// </summary>
		InvalidArgs = unchecked((int)0x80070057),
		/// <summary>
		/// 上記以外の予期しない異常が発生した場合 E_UNEXPECTED(HRESULT)
		/// </summary>
		Unexpected = unchecked((int)0x8000FFFF),
	}

	/// <summary>
	/// ハートカット計算式を実装したクラス
	/// </summary>
	[Guid("45E232B8-ED86-43df-9EF1-AD642F21B7C1")]
	[ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class HeartCutFlowCalculator : IHeartCutFlowCalculator
	{
		// 定数
		// -----
		// ハートカットの最大抵抗数：4本
		private	static readonly short HertCutResistorNum = 4;
		// 計算用温度：絶対温度0℃
		private static readonly double T0 = 273.0;

		// 条件
		// ----
		private float _recovery;	// 回収率[%]
		/// <summary>
		/// Oven temperature sets the weights of both columns and of restrictors 1 and 4; room
		/// temperature (_tRes) sets the weights of restrictors 2 and 3.
		/// </summary>
		private float _tCol;		// オーブン温度[℃]
		private float _tRes;		// 室温[℃]
		/// <summary>
		/// Passed to FlowCalculator.GetViscCoefficient, whose polynomials cover codes 0 to 3 only
		/// and give 0 for any other code.
		/// </summary>
		private short _gasType;		// ガスの種類（HE/H2/N2/CO2）
		private float _pIn;			// キャリアガス圧力[kPa]
		private float _pAPC;		// APCガス圧力[kPa]
		private float _pDet1;		// 検出器負荷圧力(カラム1)[kPa]
		private float _pDet2;		// 検出器負荷圧力(カラム2)[kPa]
		/// <summary>
		/// Added to each gauge pressure so that the squared terms use absolute pressure.
		/// </summary>
		private float _pAtm;		// 大気圧[kPa]

		// 条件
		// ----
        private float _1stColLength;	// カラム1の長さ[m]
        private float _1stColDiameter;	// カラム1の内径[mm]
        private float _1stColFilmThick;	// カラム1のフィルム厚[μm]
        private float _2ndColLength;	// カラム2の長さ[m]
        private float _2ndColDiameter;	// カラム2の内径[mm]
        private float _2ndColFilmThick;	// カラム2のフィルム厚[μm]
        /// <summary>
        /// Indexes 0 to 3 hold restrictor channels 1 to 4, as stored by SetRestrictInfo.
        /// </summary>
        private float[] _resLength;		// 抵抗管の長さ[m]
        private float[] _resDiameter;	// 抵抗管の内径[mm]

		// 計算パラメータ
		// --------------
        private double _px1;
        /// <summary>
        /// Gauge pressures solved by CalcPx1 and CalcPx2; -1 means no solution, because the
        /// denominator was not positive.
        /// </summary>
        private double _px2;
        /// <summary>
        /// _r1 to _r4 and _rCol1/_rCol2 hold dd^4/L from CalcRestrict, so a larger value lets more
        /// gas through.
        /// </summary>
        private double _r1;
        private double _r2;
        private double _r3;
        private double _r4;
        private double _rCol1;
        private double _rCol2;

		/// <summary>
		/// 回収率[%] プロパティ
		/// </summary>
		public float Recovery
		{
			// Only Recalculate writes this value, clamped to 0–100; a Failed result leaves the
			// previous value in place.
			get { return this._recovery; }
		}

		/// <summary>
		/// オーブン温度[℃] プロパティ
		/// </summary>
		public float OvenTemp
		{
			get { return this._tCol; }
			set { this._tCol = value; }
		}

		/// <summary>
		/// 室温[℃] プロパティ
		/// </summary>
		public float RoomTemp
		{
			get { return this._tRes; }
			set { this._tRes = value; }
		}

		/// <summary>
		/// ガスの種類 プロパティ
		/// </summary>
		public short GasType
		{
			get { return this._gasType; }
			set { this._gasType = value; }
		}

		/// <summary>
		/// キャリアガス圧力[kPa] プロパティ
		/// </summary>
		public float CarrierPress
		{
			get { return this._pIn; }
			set
			{
				// A negative value is reported through Trace.Assert and then dropped, so the
				// previous pressure stays.
				if (0.0f > value)
				{
					Trace.Assert(false, "引数が範囲外です");
					return;
				}
				this._pIn = value;
			}
		}

		/// <summary>
		/// APCガス圧力[kPa] プロパティ
		/// </summary>
		public float APCPress
		{
			get { return this._pAPC; }
			set
			{
				if (0.0f > value)
				{
					Trace.Assert(false, "引数が範囲外です");
					return;
				}
				this._pAPC = value;
			}
		}

		/// <summary>
		/// 検出器負荷圧力(カラム1)[kPa] プロパティ
		/// </summary>
		public float Det1Press
		{
			get { return this._pDet1; }
			set { this._pDet1 = value; }
		}

		/// <summary>
		/// 検出器負荷圧力(カラム2)[kPa] プロパティ
		/// </summary>
		public float Det2Press
		{
			get { return this._pDet2; }
			set { this._pDet2 = value; }
		}

		/// <summary>
		/// 大気圧[kPa] プロパティ
		/// </summary>
		public float AtmPress
		{
			get { return this._pAtm; }
			set { this._pAtm = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public HeartCutFlowCalculator()
		{
			// 条件
            this._tCol		= 0.0f;
            this._tRes		= 0.0f;
            this._gasType	= 0;
            this._pIn		= 0.0f;
            this._pAPC		= 0.0f;
            this._pDet1		= 0.0f;
            this._pDet2		= 0.0f;
            this._pAtm		= 0.0f;

			// 条件
            this._1stColLength		= 0.0f;
            this._1stColDiameter	= 0.0f;
            this._1stColFilmThick	= 0.0f;
            this._2ndColLength		= 0.0f;
            this._2ndColDiameter	= 0.0f;
            this._2ndColFilmThick	= 0.0f;

            // Four slots map channels 1–4 to indexes 0–3. Until SetRestrictInfo fills a slot, its
            // length and diameter stay 0.
            this._resLength		= new float[HertCutResistorNum];
            this._resDiameter	= new float[HertCutResistorNum];
            for (int i = 0 ; i < HertCutResistorNum ; i++)
			{
                this._resLength[i]		= 0.0f;
                this._resDiameter[i]	= 0.0f;
			}

            // 計算パラメータ
            this._px1		= 0;
            this._px2		= 0;
            this._r1		= 0;
            this._r2		= 0;
            this._r3		= 0;
            this._r4		= 0;
            this._rCol1		= 0;
            this._rCol2		= 0;
		}

		/// <summary>
        /// カラム1情報設定
		/// </summary>
        /// <param name="length">長さ[m]</param>
        /// <param name="diameter">内径[mm]</param>
        /// <param name="filmThick">フィルム厚[μm]</param>
		/// <returns>true:成功,false:失敗</returns>
		public bool Set1stColumnInfo(float length, float diameter, float filmThick)
		{
			// Zero film thickness is accepted, but length and diameter must be positive, because
			// CalcRestrict divides by length and the factor scales with diameter.
			if ((0.0f >= length)
				|| (0.0f >= diameter)
				|| (0.0f > filmThick))
			{
				Trace.Assert(false, "引数が範囲外です");
				return false;
			}

			this._1stColLength		= length;
			this._1stColDiameter	= diameter;
			this._1stColFilmThick	= filmThick;

			return true;
		}

		/// <summary>
        /// カラム2情報設定
		/// </summary>
        /// <param name="length">長さ[m]</param>
        /// <param name="diameter">内径[mm]</param>
        /// <param name="filmThick">フィルム厚[μm]</param>
		/// <returns>true:成功,false:失敗</returns>
		public bool Set2ndColumnInfo(float length, float diameter, float filmThick)
		{
			if ((0.0f >= length)
				|| (0.0f >= diameter)
				|| (0.0f > filmThick))
			{
				Trace.Assert(false, "引数が範囲外です");
				return false;
			}

			this._2ndColLength		= length;
			this._2ndColDiameter	= diameter;
			this._2ndColFilmThick	= filmThick;

			return true;
		}

        /// <summary>
        /// 抵抗情報設定
        /// </summary>
        /// <param name="ch">チャンネル番号</param>
        /// <param name="length">長さ[m]</param>
        /// <param name="diameter">内径[mm]</param>
		/// <returns>true:成功,false:失敗</returns>
		public bool SetRestrictInfo(short ch, float length, float diameter)
		{
			// Only channels 1 to HertCutResistorNum pass; the channel is shifted to a zero-based
			// index below.
			if ((0 >= ch)
				|| (HertCutResistorNum < ch)
				|| (0.0f >= length)
				|| (0.0f >= diameter))
			{
				Trace.Assert(false, "引数が範囲外です");
				return false;
			}

			int index = ch - 1;
			this._resLength[index]		= length;
			this._resDiameter[index]	= diameter;

			return true;
		}

		/// <summary>
        /// 再計算
		/// </summary>
		/// <returns>CalcResult</returns>
		public CalcResult Recalculate()
		{
			// Failed is the default; this method never returns Notcalculated.
			CalcResult ret = CalcResult.Failed;

			// Restrictors are open tubes, so their film thickness is 0.
			this._rCol1	= this.CalcRestrict(this._1stColLength, this._1stColDiameter, this._1stColFilmThick);
			this._rCol2	= this.CalcRestrict(this._2ndColLength, this._2ndColDiameter, this._2ndColFilmThick);
			this._r1	= this.CalcRestrict(this._resLength[0], this._resDiameter[0], 0.0);
			this._r2	= this.CalcRestrict(this._resLength[1], this._resDiameter[1], 0.0);
			this._r3	= this.CalcRestrict(this._resLength[2], this._resDiameter[2], 0.0);
			this._r4	= this.CalcRestrict(this._resLength[3], this._resDiameter[3], 0.0);

			// An entry that was never set gives 0/0 = NaN in CalcRestrict, and NaN fails every > 0
			// test.
			if ((this._rCol1 > 0.0) || (this._rCol2 > 0.0) 
				|| (this._r1 > 0.0) || (this._r2 > 0.0)
				|| (this._r3 > 0.0) || (this._r4 > 0.0))
			{
				// CalcPx2 must run first, because CalcPx1 reads _px2.
				this._px2 = this.CalcPx2();
				this._px1 = this.CalcPx1();

				// A -1 from either solver, or a pressure of zero, skips the recovery step and
				// leaves the result Failed.
				if ((this._px1 > 0.0) && (this._px2 > 0.0))
				{
					this._recovery = (float)this.CalcRecovery();

					// Clamping also turns CalcRecovery's -1 sentinel into 0.
					if (this._recovery > 100.0f)
					{
						this._recovery = 100.0f;
					}

					if (this._recovery < 0.0f)
					{
						this._recovery = 0.0f;
					}

					ret = CalcResult.Calculated;
				}
			}

			return ret;
		}

		/// <summary>
		/// 抵抗値計算
		/// </summary>
        /// <param name="length">長さ[m]</param>
        /// <param name="diameter">内径[mm]</param>
        /// <param name="filmThick">フィルム厚[μm]</param>
		/// <returns></returns>
		private double CalcRestrict(double length, double diameter, double filmThick)
		{
			// Film thickness in μm becomes mm (/1000) and is removed from both walls. Example: a
			// 0.25 mm bore with 0.25 μm film gives dd 0.2495, and at 30 m this returns 0.2495^4/30
			// ≈ 0.000129.
			Double dd = diameter - (2.0 * filmThick / 1000.0);
			Double P = Math.Pow(dd, 2.0) / (length);

			return (P * Math.Pow(dd, 2.0));
		}

		/// <summary>
		/// カラム入口圧力#1計算
		/// </summary>
		/// <returns></returns>
		private double CalcPx1()
		{
			double px1		= -1.0;
            double bunSi	= 0;
            double bunBo	= 0;

			// visco1 weights the oven-side elements and visco2 the room-side elements; T0 turns °C
			// into K.
			double visco1	= FlowCalculator.GetViscCoefficient(this._gasType, this._tCol);
			double visco2	= FlowCalculator.GetViscCoefficient(this._gasType, this._tRes);

			// (px2+pDet2+2atm)(px2−pDet2) equals (px2+atm)²−(pDet2+atm)². So bunSi/bunBo solves
			// w1·((px1+atm)²−(px2+atm)²) = wCol2·((px2+atm)²−(pDet2+atm)²) +
			// w2·((px2+atm)²−(pAPC+atm)²) for (px1+atm)².
			bunSi =
				((this._rCol2 / ((T0 + this._tCol) * visco1)) * (this._px2 + this._pDet2 + 2.0f * this._pAtm) * (this._px2 - this._pDet2))
				+ ((this._r1 / ((T0 + this._tCol) * visco1)) * Math.Pow((this._px2 + this._pAtm), 2.0))
				+ ((this._r2 / ((T0 + this._tRes) * visco2)) * Math.Pow((this._px2 + this._pAtm), 2.0))
				- ((this._r2 / ((T0 + this._tRes) * visco2)) * Math.Pow((this._pAPC + this._pAtm), 2.0));

			bunBo =
				(this._r1 / ((T0 + this._tCol) * visco1));

			if (bunBo > 0.0)
			{
				// The square root gives absolute pressure, and subtracting atmosphere brings it
				// back to gauge.
				px1 = Math.Sqrt(bunSi / bunBo) - this._pAtm;

				if (Math.Abs(px1) < DecimalPlacesService.FLOAT_EPSILON)
				{
					px1 = 0.0;
				}
			}

			return px1;
		}

		/// <summary>
		/// カラム入口圧力#2計算
		/// </summary>
		/// <returns></returns>
		private double CalcPx2()
		{
			double px2		= -1.0;
            double bunSi	= 0;
            double bunBo	= 0;
            double bunBo2	= 0;

			double visco1	= FlowCalculator.GetViscCoefficient(this._gasType, this._tCol);
			double visco2	= FlowCalculator.GetViscCoefficient(this._gasType, this._tRes);

			// bunBo2 is (wCol1+w3+w4+w1)/w1. It comes from the balance at the column 1 outlet,
			// where column 1 feeds restrictor 1 and also drains through r3 to the APC pressure and
			// through r4 to the detector 1 pressure.
			bunBo2 = ((T0 + this._tCol) * visco1) / this._r1 * ((this._rCol1 / ((T0 + this._tCol) * visco1))
				+ (this._r3 / ((T0 + this._tRes) * visco2))
				+ (this._r4 / ((T0 + this._tCol) * visco1))
				+ (this._r1 / ((T0 + this._tCol) * visco1)));

			bunBo = (bunBo2 * ((this._rCol2 / ((T0 + this._tCol) * visco1)) + (this._r1 / ((T0 + this._tCol) * visco1)) + (this._r2 / ((T0 + this._tRes) * visco2))))
				- (this._r1 / ((T0 + this._tCol) * visco1));

			// Inserting that balance into the restrictor 1 outlet balance removes px1 and leaves
			// one linear equation in (px2+atm)², with these known pressure terms on the right.
			bunSi = ((this._rCol1 / ((T0 + this._tCol) * visco1)) * Math.Pow((this._pIn + this._pAtm), 2.0))
					+ ((this._r3 / ((T0 + this._tRes) * visco2)) * Math.Pow((this._pAPC + this._pAtm), 2.0))
					+ ((this._r4 / ((T0 + this._tCol) * visco1)) * Math.Pow((this._pDet1 + this._pAtm), 2.0))
					+ ((this._rCol2 / ((T0 + this._tCol) * visco1)) * bunBo2 * Math.Pow((this._pDet2 + this._pAtm), 2.0))
					+ ((this._r2 / ((T0 + this._tRes) * visco2)) * bunBo2 * Math.Pow((this._pAPC + this._pAtm), 2.0));

			// A non-positive bunBo leaves px2 at -1, and Recalculate then reports Failed.
			if (bunBo > 0.0)
			{
				px2 = Math.Sqrt(bunSi / bunBo) - this._pAtm;

				if (Math.Abs(px2) < DecimalPlacesService.FLOAT_EPSILON)
				{
					px2 = 0.0;
				}
			}

			return px2;
		}
		
		/// <summary>
		/// 回収率計算
		/// </summary>
		/// <returns>回収率[%]</returns>
		private double CalcRecovery()
		{
			double recovery	= -1.0;
            double bunBo	= 0;
            double bunSi	= 0;

			double visco1	= FlowCalculator.GetViscCoefficient(this._gasType, this._tCol);

			// Both flows use the oven-side viscosity and temperature, and the 0.216551 factor, so
			// all of these cancel and the ratio depends only on r1/rCol1 and the pressures.
			// Example: pIn 200, px1 150, px2 100, atm 100 and equal factors give
			// (250²−200²)/(300²−250²) = 22500/27500 ≈ 81.8%.
			bunBo = ((this._rCol1 / ((T0 + this._tCol) * visco1)) * (this._pIn + this._px1 + 2.0f * this._pAtm) * (this._pIn - this._px1) * 0.216551);
			bunSi = ((this._r1 / ((T0 + this._tCol) * visco1)) * (this._px1 + this._px2 + 2.0f * this._pAtm) * (this._px1 - this._px2) * 0.216551);

			// A non-positive column 1 flow returns -1, which Recalculate clamps to 0.
			if (bunBo > 0.0)
			{
				recovery = (bunSi / bunBo) * 100.0;
				if (Math.Abs(recovery) < DecimalPlacesService.FLOAT_EPSILON)
				{
					recovery = 0.0;
				}
			}

			return recovery;
		}
	}
}
