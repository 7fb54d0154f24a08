using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// ソルベント計算のロジッククラスのデフォルト実装
	/// </summary>
	public class DefaultSolventCalculator : ISolventCalculator
	{
		/// <summary>
		/// ソルベント計算用のコンフィグをセットします。
		/// </summary>
		/// <param name="configuration">コンフィグ情報</param>
		public void SetConfiguration(IConfiguration configuration)
		{
		}

		/// <summary>
		/// ソルベント計算を行います。
		/// </summary>
		/// <param name="batchEntryPreflightList">カスタムドライバプロパティプリフライトリスト</param>
		/// <param name="deviceOrder">Chromeleonデバイスが持つId</param>
		/// <param name="_logger">ロガー</param>
		public void Calculate(IBatchEntryPreflightList batchEntryPreflightList, int deviceOrder, DriverLogger _logger)
		{
		}
	}
}
