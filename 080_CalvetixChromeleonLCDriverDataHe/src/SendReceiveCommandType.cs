namespace Calvetix.ChromeleonLCDriver.DataHelper
{
	/// <summary>
	/// SendReceiveCommandを処理する時返すコマンドの種別を示します。
	/// </summary>
	public enum SendReceiveCommandType
	{
		/// <summary>
		/// コマンドを発生可能
		/// </summary>
		CanCreate,

		/// <summary>
		/// ドライバー自体で勝手に送信するコマンド
		/// </summary>
		AutoConfig,

		/// <summary>
		/// UCから送るコマンド
		/// </summary>
		UCCommand,

		/// <summary>
		/// UCから送るリクエスト
		/// </summary>
		UCRequest
	}
}
