namespace Calvetix.BELRARO.CBM20A.CommonData
{
	/// <summary>
	/// システムの状態データ
	/// </summary>
	public class UpdateSystemStatusData
	{
		/// <summary>
		/// 接続状態
		/// </summary>
		public bool IsConnected
		{
			// These are plain status values with no validation. RunTime and StopTime are in
			// minutes, and UnitConverter converts them to ms or cmin.
			get;
			set;
		}

		/// <summary>
		/// 待機中かどうか
		/// </summary>
		public bool isActivateOn
		{
			get;
			set;
		}


		/// <summary>
		/// 実行時間（単位：min）
		/// </summary>
		public double RunTime
		{
			get;
			set;
		}

		/// <summary>
		/// 停止時間（単位：min）
		/// </summary>
		public double StopTime
		{
			get;
			set;
		}

		/// <summary>
		/// ”準備完了”などのシステムの状態値
		/// </summary>
		public EnumSystemStatus SystemStatus
		{
			get;
			set;
		}
	}
}
