namespace Calvetix.BELRARO.CBM20A.Pump.ParamUI
{
	/// <summary>
	/// パラメータ設定イベントハンドラ
	/// </summary>
	public delegate bool DoSetParamDelegate();
}
