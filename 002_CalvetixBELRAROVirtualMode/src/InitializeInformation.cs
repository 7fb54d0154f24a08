namespace Calvetix.BELRARO.VirtualMode
{
	using System.Collections.Generic;

	/// <summary>
	/// 装置情報初期化に必要な情報を保持するクラス
	/// </summary>
	public class InitializeInformation
	{
		/// <summary>
		/// IP Address
		/// </summary>
		public string IPAddress { get; set; }

		/// <summary>
		/// 装置構成情報
		/// </summary>
		public VirtualSystemConfiguration SystemConfiguration { get; set; }

		/// <summary>
		/// データ欄の表示情報
		/// </summary>
		public InternalPortInformation InternalPortList { get; set; }

		/// <summary>
		/// モジュールリスト
		/// </summary>
		public List<AddedModuleInformation> ModuleList { get; set; }

		/// <summary>
		/// 初期自動化設定
		/// </summary>
		public VirtualAutoConfigurationData InitialAutoConfiguration { get; set; }
	}
}
