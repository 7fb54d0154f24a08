using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// コマンド実行時に何もしない時実装
	/// </summary>
	public class NoExecuteCommandAction : ICommandAction
	{
		/// <summary>
		/// コマンド実行内容です。
		/// 標準実装では何もしない。
		/// </summary>
		/// <param name="args">コマンド実行イベント引数</param>
		public void Execute(CommandEventArgs args)
		{
		}
	}
}
