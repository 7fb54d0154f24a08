namespace Calvetix.ChromeleonDriver.DataHelper
{
	/// <summary>
	/// SendReceiveコマンドのタイプを表す。
	/// </summary>
	public enum SendReceiveCommandType
	{
		/// <summary>
		/// USSでオートコンフィグをする時に使用する
		/// </summary>
		AutoConfig,
		/// <summary>
		/// SendReceiveを呼んでいる元のキーインタフェース
		/// </summary>
		RCCommand,
		/// <summary>
		/// SendReceiveから呼ばれているキーインタフェース
		/// </summary>
		RCRequest
		
	}
}
