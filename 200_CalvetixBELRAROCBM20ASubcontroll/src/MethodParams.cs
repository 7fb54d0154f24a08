using System.Collections.Generic;
using System.Resources;

using Calvetix.BELRARO.CBM20A.CbmNet;
using LCPAR = Calvetix.LCDriver.CbmNet.LCPAR;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メソッドパラメータの実体クラスです
	/// </summary>
	internal class MethodParams : CbmParamManager<MethodData>
	{
		#region プライベート定数・列挙体定義

		/// <summary>
		/// Module parameter code for the flow-path selection. It is used to send the value, to
		/// store it back into the method, and to read it from the module.
		/// </summary>
		const int IDX_SV = 55;			//sv　Setection of Flow Path
		#endregion プライベート定数・列挙体定義

		#region プライベートフィールド

		private EnumSubControllerSolenoidValveType _svModel;

		#endregion プライベートフィールド
		/// <summary>
		///  ヘッダファイルを基にマップを生成
		/// </summary>
		protected override void LoadParameterMap()
		{
			//ファイルを読み込む
			base.LoadParameterMap(SubconA_MethodParamMap.ResourceManager);
		}

		//---------------------------------------------------------------
		#region コンストラクタ
		/// <summary>
		/// コントローラ用通パラをを生成します
		/// </summary>
		public MethodParams()
			: base()
		{

		}

		#endregion コンストラクタ
		#region メソッド
		/// <summary>
		/// 直接では変換できないパラメータを生成して返却します
		/// </summary>
		/// <param name="id"></param>
		/// <param name="src"></param>
		/// <returns></returns>
		protected override LCPAR GetComplexParam(string id, MethodData src)
		{
			// Only the flow-path position needs conversion; every other key returns null, meaning
			// no complex parameter.
			if (id == "SolenoidValve_Position")
			{
				return new LCPAR()
				{
					Code = IDX_SV,
					Value = (float)ValveValue.Parse(this.SVModel, src.SolenoidValve_Position)
				};

			}

			return null;
		}

		/// <summary>
		/// 複雑なパラメータを生成して返却します
		/// </summary>
		/// <param name="src"></param>
		/// <param name="lcparams"></param>
		protected override void GetComplexParams(MethodData src, List<LCPAR> lcparams)
		{
			// SolenoidValve_Position を生成
			LCPAR param = new LCPAR();
			param.Code = IDX_SV;
			// The text position is converted to a number using SVModel, so SVModel must be set
			// before this call.
			param.Value = (float)ValveValue.Parse(this.SVModel, src.SolenoidValve_Position);
			lcparams.Add(param);
		}

		/// <summary>
		/// シリアライズ用メソッドデータに複雑なパラメータをセットします
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		protected override bool SetComplexParam(MethodData dst, LCPAR param)
		{
			if (param.Code == IDX_SV)
			{
				// The reverse of the conversion in GetComplexParams; the float from the module is
				// truncated to an int first.
				dst.SolenoidValve_Position = ValveValue.ToString(this.SVModel, (int)param.Value);
				return true;
			}

			return false;
		}

		/// <summary>
		/// CBMから取得したパラメータからシリアライズ用メソッドデータに複雑なパラメータをセットします
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="cbm"></param>
		protected override void UpdateComplexValues(MethodData dst, ICbmConnection cbm)
		{
			// ステータス用　セレクション　オブ　フローパス
			dst.SolenoidValve_Position = ValveValue.ToString(this.SVModel, (int)cbm.Par.GetValue(IDX_SV));
		}

		#endregion メソッド

		#region プロパティ

		/// <summary>
		/// 電磁弁モデルを設定・取得します
		/// </summary>
		public EnumSubControllerSolenoidValveType SVModel
		{
			get { return _svModel; }
			set { _svModel = value; }
		}

		#endregion プロパティ
	}
}
