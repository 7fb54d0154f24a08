namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// 動作コマンドの種類です。
	/// </summary>
	internal enum EnumActionCommand : int
	{
		/// <summary>
		/// なし
		/// </summary>
		None = 0,
	}
}
