using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.Subcontroller.ValDat;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
	/// <summary>
	/// メソッドパラメータの実体クラスです
	/// </summary>
	class MethodParamsB : CbmParamManager<MethodDataB>
	{
		/// <summary>
		///  ヘッダファイルを基にマップを生成
		/// </summary>
		protected override void LoadParameterMap()
		{
			//ファイルを読み込む
			base.LoadParameterMap(SubconB_MethodParamMap.ResourceManager);
		}

		//---------------------------------------------------------------
		#region コンストラクタ
		/// <summary>
		/// コントローラ用通パラをを生成します
		/// </summary>
		public MethodParamsB()
			: base()
		{

		}

		#endregion コンストラクタ
	}
}
