namespace Calvetix.GCDriver.GCDriverExtension
{
	/// <summary>
	/// ステータス表示のデフォルト実装
	/// </summary>
	public class DefaultExtensionStatusSummary : IExtensionStatusSummary
	{
		/// <summary>
		/// 状態の種類
		/// </summary>
		private EExtStatusType _statusType;
		/// <summary>
		/// 状態の文字列
		/// </summary>
		private string _statusString = string.Empty;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		/// <param name="statusString"></param>
		/// <param name="statusType"></param>
		public DefaultExtensionStatusSummary(string statusString, EExtStatusType statusType)
		{
			this._statusString = statusString;
			this._statusType = statusType;
		}

		/// <summary>
		/// 機器IDを取得する
		/// </summary>
		/// <returns></returns>
		public string GetDeviceIdentificationDisplayString()
		{
			// This summary has no device, so the ID is always empty.
			return string.Empty;
		}

		/// <summary>
		/// ステータスの文字列を取得する
		/// </summary>
		/// <returns></returns>
		public string GetStatusString()
		{
			return _statusString;
		}

		/// <summary>
		/// 状態の種類を取得する
		/// </summary>
		/// <returns></returns>
		public EExtStatusTypeDisplay GetStatusDisplayType()
		{
			if (_statusType == EExtStatusType.NoStatusOrNotConnected)
			{
				return EExtStatusTypeDisplay.NoStatus;
			}

			if (_statusType == EExtStatusType.NotReadyOrProcessing)
			{
				return EExtStatusTypeDisplay.NotReady;
			}

			if (_statusType == EExtStatusType.Ready)
			{
				return EExtStatusTypeDisplay.Ready;
			}

			if (_statusType == EExtStatusType.RunningCorrectly)
			{
				return EExtStatusTypeDisplay.Running;
			}

			// Any status type not listed above, including ones added later, is shown as an error.
			return EExtStatusTypeDisplay.Error;
		}

		/// <summary>
		/// 状態の種類を取得する
		/// </summary>
		/// <returns></returns>
		public EExtStatusType GetStatusType()
		{
			return _statusType;
		}
	}
}
