namespace Calvetix.BELRARO.CBM20A.Oven.ParamUI
{
	/// <summary>
	/// Set依頼（デリゲート）
	/// </summary>
	public delegate bool DoSetParamDelegate();
}
