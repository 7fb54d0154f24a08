namespace Calvetix.LCDriver.VirtualMode
{
	/// <summary>
	/// オートサンプラ一部の設定パラメータのデフォルト値。
	/// </summary>
	public class VirtualAutosamplerEnvParameter
	{
		/// <summary>
		/// 最大注入量の環境設定コマンド
		/// </summary>
		public static readonly string AuxEnvCommand_MaximumInjectionVolume = "SLOOP.V";
		/// <summary>
		/// ニードルループ容量の環境設定コマンド
		/// </summary>
		public static readonly string AuxEnvCommand_NeedleLoopVolume = "VLOOP.V";

		/// <summary>
		/// バルブループ容量の環境設定コマンド
		/// </summary>
		public static readonly string AuxEnvCommand_ValveLoopVolume = "VLV.LPV";

		/// <summary>
		/// ラックの取付位置
		/// </summary>
		public static readonly string AuxEnvCommand_RackOrder = "RACKODR";
		/// <summary>
		/// 最大注入量のデフォルト値
		/// </summary>
		public static readonly float AuxEnvValue_MaximumInjectionVolume = 50;
		/// <summary>
		/// ニードルループ容量のデフォルト値
		/// </summary>
		public static readonly float AuxEnvValue_NeedleLoopVolume = 100;
		/// <summary>
		/// ニードルループ容量の最小値
		/// </summary>
		public static readonly float AuxEnvValue_NeedleLoopVolumeMin = 10;
		/// <summary>
		/// ニードルループ容量の最大値
		/// </summary>
		public static readonly float AuxEnvValue_NeedleLoopVolumeMax = 2000;
		/// <summary>
		/// バルブループ容量のデフォルト値
		/// </summary>
		public static readonly float AuxEnvValue_ValveLoopVolume = 20;
		/// <summary>
		/// バルブループ容量の最小値
		/// </summary>
		public static readonly float AuxEnvValue_ValveLoopVolumeMin = 1;
		/// <summary>
		/// バルブループ容量の最大値
		/// </summary>
		public static readonly float AuxEnvValue_ValveLoopVolumeMax = 20;
		/// <summary>
		/// ラックの取付位置
		/// </summary>
		public static readonly int AuxEnvValue_RackOrder = 0;

	}


}
