namespace Calvetix.BELRARO.CBM20A.CommonData
{
	/// <summary>
	/// Status更新用
	/// </summary>
	public class SystemCheckStatusDataBase
	{
		/// <summary>
		/// システムチェックの実行状態（実行中の場合はEnumSystemCheckState.Run）
		/// </summary>
		public EnumSystemCheckState SystemCheckRunState
		{ 
			get; 
			set; 
		}

		/// <summary>
		/// システムチェックのステップデータ
		/// </summary>
		public SystemCheckTimeTable SystemCheckTimeTable
		{ 
			get; set;
		}

		/// <summary>
		/// システムチェックの進捗状況
		/// </summary>
		public SystemCheckProgress SystemCheckProgress
		{
			get;
			set;
		}

		/// <summary>
		/// システムチェック詳細
		/// </summary>
		public SystemCheckSummary SystemCheckSummary
		{
			get;
			set;
		}

		/// <summary>
		/// StatusXML文字列からステータスの各パラメータの値を設定します。
		/// </summary>
		/// <param name="statusXml">StatusXML文字列</param>
		public void SetStatusSettings(string statusXml)
		{
			// The public entry point passes the work to a virtual hook. The base hook does
			// nothing, so derived classes supply the actual parsing.
			this.OnSetStatusSettings(statusXml);
		}

		/// <summary>
		/// ステータスの各パラメータの値を設定します。
		/// </summary>
		/// <param name="statusXml">StatusXML文字列</param>
		protected virtual void OnSetStatusSettings(string statusXml)
		{
		}

		/// <summary>
		/// The three child objects are created up front so a fresh instance never exposes null for
		/// them. SystemCheckRunState keeps the enum's default value.
		/// </summary>
		public SystemCheckStatusDataBase()
		{
			this.SystemCheckTimeTable = new SystemCheckTimeTable();
			this.SystemCheckProgress = new SystemCheckProgress();
			this.SystemCheckSummary = new SystemCheckSummary();
		}
	}
}
