/*
 * Translates MethodData to and from numbered device parameters for the oven. Oven temperature and
 * temperature control share one code: 0 means control is off, and any other value is the set
 * temperature. The valve position uses a separate code. Which parameter names are known depends on
 * Model at the time LoadParameterMap runs.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;


namespace Calvetix.LCDriver.LC2030.Oven
{
	internal class MethodParams : CbmParamManager<MethodData>
	{
		private const int IDX_OVENT = 49;
		private const int IDX_ValvePOS = 0xde;//222;

		private short _idxOVENT = IDX_OVENT;
		private EnumIntegratedLCModel _model;

		public EnumIntegratedLCModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

		/// <summary>
		/// メソッドパラメータ名を定義したリソースを読み込みます。
		/// </summary>
		protected override void LoadParameterMap()
		{
			// The rotary valve map is added only for models that DeviceType.IsMTModel rejects, so
			// Model has to be set before this runs.
			base.LoadParameterMap(ValDat.OvenA_MethodParamMap.ResourceManager);
			if (!DeviceType.IsMTModel(_model))
			{
				base.LoadParameterMap(ValDat.RV_MethodParamMap.ResourceManager);
			}
			_idxOVENT = IDX_OVENT;
		}

		/// <summary>
		/// 複合パラメータを返却します。
		/// </summary>
		/// <param name="id">パラメータ名</param>
		/// <param name="src">メソッドデータ</param>
		/// <returns>パラメータをセットして複合クラスを返却します。</returns>
		protected override LCPAR GetComplexParam(string id, MethodData src)
		{
			// The temperature is cut to a whole number before sending, so 40.7 with control on is
			// sent as 40, and control off is sent as 0 whatever the temperature.
			if (id == "Temperature" || id == "UseTemperatureControl")
			{
				return new LCPAR()
				{
					Code = this._idxOVENT,
					Value = src.UseTemperatureControl? (float)((int)src.Temperature) : 0
				};
			}
			else if (id == "ValvePosition")
			{
				return new LCPAR()
				{
					Code = IDX_ValvePOS,
					Value = src.ValvePositionValue
				};
			}
			return null;
		}

		protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
		{
			LCPAR lpar;
			
			lpar = new LCPAR();
			lpar.Code = _idxOVENT;
			// Only the oven code is added here; the valve position code is not part of this list.
			lpar.Value = src.UseTemperatureControl? (float)((int)src.Temperature) : 0;
			lcparams.Add(lpar);
		}

		/// <summary>
		/// 指定したメソッドパラメータをメンバにセットする。
		/// </summary>
		/// <param name="dst">セットするメンバを持つクラス</param>
		/// <param name="param">セットするパラメータ</param>
		/// <returns>該当する名前が無い場合falseを返却</returns>
		protected override bool SetComplexParam(MethodData dst, LCPAR param)
		{
			if (param.Code == _idxOVENT)
			{
				// A zero value turns control off and leaves Temperature at its previous value.
				if (param.Value == 0)
				{
					dst.UseTemperatureControl = false;
				}
				else
				{
					dst.UseTemperatureControl = true;
					dst.Temperature = param.Value;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// DEVICEからメソッドパラメータを取得してメンバにセットする
		/// </summary>
		/// <param name="dst">複合パラメータに関係したパラメータをセットするクラス</param>
		/// <param name="cbm">ICbmConnection</param>
		protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
		{
			// Uses the same decoding as SetComplexParam, but reads the current value from the
			// connection.
			float ovent = cbm.Par.GetValue(_idxOVENT);
			if(ovent == 0)
			{
				dst.UseTemperatureControl = false;
			}
			else
			{
				dst.UseTemperatureControl = true;
				dst.Temperature = ovent;
			}
		}
	}
}
