/*
 * Implements method pre-validation without checking anything: each call ignores all its arguments
 * and returns a newly constructed OverallValidateResult.
 */
using System.Collections.Generic;


using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataValidator;


namespace Calvetix.ChromeleonLCDriver.CMDriver
{
	/// <summary>
	/// メソッド検証を何もしません
	/// </summary>
	public class NullDriverMethodPreValidator : IDriverMethodPreValidator
	{
		/// <summary>
		/// 何もしない検証メソッド
		/// </summary>
		/// <param name="deviecSettings">デバイスコンフィグ</param>
		/// <param name="cmProeprties">CMプロパティのリスト</param>
		/// <param name="programSteps">キーパラメータのステップ情報</param>
		/// <returns>統合した検証結果</returns>
		public OverallValidateResult Validate(IDeviceSettings deviecSettings, List<ICMProperty> cmProeprties, IProgramSteps programSteps)
		{
			// Every validation reports exactly what a default-constructed result reports.
			return new OverallValidateResult();
		}
	}
}
