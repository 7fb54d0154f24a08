namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// 各モジュールごとのステータス登録用クラス
	/// 
	/// インターフェースで抽象化することにより、従来と同じ仕組みでステータス監視を行えるようにしている
	/// </summary>
	public class ExtStatusSummaryDet : IExtensionStatusSummaryDet
	{
		/// <summary>
		/// この機器を操作するときに利用するデバイスID
		/// </summary>
		private string _deviceID = string.Empty;
		/// <summary>
		/// 状態の表示文字列
		/// </summary>
		private string _statusDisplay = string.Empty;
		/// <summary>
		/// 形式化された状態を表すType
		/// </summary>
		private EExtStatusTypeDisplay _statusDisplayType;
		/// <summary>
		/// 状態を表す生のType
		/// </summary>
		private EExtStatusType _statusType;
		/// <summary>
		/// 運転時間
		/// </summary>
		private double _runTime;
		/// <summary>
		/// 運転時間の小数点の丸め込み
		/// </summary>
		private int _decimalPlaces;
		/// <summary>
		/// 運転時間の単位
		/// </summary>
		private string _runTimeUnit = string.Empty;
	
		/// <summary>
		/// The display type is passed in rather than derived from statusType, so the two can
		/// disagree.
		/// </summary>
		public ExtStatusSummaryDet(string deviceID, string statusDisplay, EExtStatusType statusType, EExtStatusTypeDisplay statusDisplayType, int decimalPlaces, double runTime, string runTimeUnit)
		{
			this._deviceID = deviceID;
			this._statusDisplay = statusDisplay;
			this._statusDisplayType = statusDisplayType;
			this._statusType = statusType;
			this._decimalPlaces = decimalPlaces;

			this._runTime = runTime;
			this._runTimeUnit = runTimeUnit;
		}

		/// <summary>
		/// 機器IDを取得する
		/// </summary>
		/// <returns></returns>
		public string GetDeviceIdentificationDisplayString()
		{
			return _deviceID;
		}

		/// <summary>
		/// ステータスメッセージを取得する
		/// </summary>
		/// <returns></returns>
		public string GetStatusString()
		{
			return _statusDisplay;
		}

		/// <summary>
		/// 状態の種類を表示用文字列として取得する
		/// </summary>
		/// <returns></returns>
		public EExtStatusTypeDisplay GetStatusDisplayType()
		{
			return _statusDisplayType;
		}

		/// <summary>
		/// 状態の種類を取得する
		/// </summary>
		/// <returns></returns>
		public EExtStatusType GetStatusType()
		{
			return _statusType;
		}

		/// <summary>
		/// 現在モジュールが運転中か判定する。
		/// </summary>
		/// <returns></returns>
		public bool IsRunning()
		{
			// Only RunningCorrectly counts as running.
			return _statusType == EExtStatusType.RunningCorrectly;
		}

		/// <summary>
		/// 運転時間を整形した文字列を取得する
		/// </summary>
		/// <returns></returns>
		public string GetFormattedRunTime()
		{
			// Builds a format such as "{0:F2}". For example, 2 places and 12.345 give "12.35" in
			// the current culture. A negative place count makes the format invalid.
			return string.Format("{0:F" + _decimalPlaces.ToString() + "}", _runTime);
		}

		/// <summary>
		/// 運転時間の単位を取得する
		/// </summary>
		/// <returns></returns>
		public string GetRuntimeUnit()
		{
			return _runTimeUnit;
		}
	}
}
