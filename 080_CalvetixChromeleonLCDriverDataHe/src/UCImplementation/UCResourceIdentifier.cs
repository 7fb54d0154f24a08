namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
	/// <summary>
	/// XML化可能なリソースのID.
	/// </summary>
	public enum UCResourceIdentifier
	{
		/// <summary>
		///  コンフィグデータ識別子.
		/// </summary>
		Config,

		/// <summary>
		/// メソッドデータ識別子.
		/// </summary>
		Method,

		/// <summary>
		///  ステータスデータ識別子.
		/// </summary>
		Status,

		/// <summary>
		/// 前処理データ識別子.
		/// </summary>
		Pretreatment,

		/// <summary>
		/// システムチェックデータスキャン結果.
		/// </summary>
		SystemCheck,

		/// <summary>
		/// ニードルの移動量及びオーバーボルテージ.
		/// </summary>
		NeedleStrokeSettings,

		/// <summary>
		/// 溶媒充填.
		/// </summary>
		SolventSetting,

		/// <summary>
		/// 溶媒使用量.
		/// </summary>
		SolventCalculator
	}
}
