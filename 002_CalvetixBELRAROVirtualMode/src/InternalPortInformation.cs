namespace Calvetix.BELRARO.VirtualMode
{
	using System.Collections.Generic;

	/// <summary>
	/// 内部イーサポート情報
	/// </summary>
	public class InternalPortInformation 
	{
		/// <summary>
		/// 内部ポート情報
		/// </summary>
		public Dictionary<int , InternalPortModuleInformationList> InternalPortList { get; set; }

		/// <summary>
		/// モジュール情報の表示例
		/// </summary>
		public class InternalPortModuleInformation
		{
			/// <summary>
			/// モジュール情報
			/// </summary>
			public ModuleInformation ModuleData { get; set; }

			/// <summary>
			/// 表示する名称
			/// </summary>
			public string DisplayName { get; set; }
		}

		/// <summary>
		/// モジュール情報の表示例リスト
		/// </summary>
		public class InternalPortModuleInformationList
		{
			/// <summary>
			/// モジュール情報リスト
			/// </summary>
			public List<InternalPortModuleInformation> InternalModuleList { get; set; }
		}
	}
}
