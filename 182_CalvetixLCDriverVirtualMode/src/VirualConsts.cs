namespace Calvetix.LCDriver.VirtualMode
{
	/// <summary>
	/// 使用ROMバージョン
	/// </summary>
	public class VirualConfigRomVersion
	{
		/// <summary>
		/// CBM20A
		/// </summary>
		public static readonly string[] RomVersion_CBM20A = { "3.01" };
		/// <summary>
		/// CBM20Alite
		/// </summary>
		public static readonly string[] RomVersion_CBM20Alite = { "3.01" };
		/// <summary>
		/// DX_CBM20A
		/// </summary>
		public static readonly string[] RomVersion_DX_CBM20A = { "5.10" };
		/// <summary>
		/// Exion100
		/// </summary>
		public static readonly string[] RomVersion_Exion100 = { "1.00" };
		/// <summary>
		/// LC30AD
		/// </summary>
		public static readonly string[] RomVersion_LC30AD = { "3.11" };
		/// <summary>
		/// LC20AD
		/// </summary>
		public static readonly string[] RomVersion_LC20AD = { "2.03" };
		/// <summary>
		/// LC20AT
		/// </summary>
		public static readonly string[] RomVersion_LC20AT = { "2.01" };
		/// <summary>
		/// LC20ADXR
		/// </summary>
		public static readonly string[] RomVersion_LC20ADXR = { "2.04" };
		/// <summary>
		/// LC20Ai
		/// </summary>
		public static readonly string[] RomVersion_LC20Ai = { "1.00" };
		/// <summary>
		/// DX_Pump
		/// </summary>
		public static readonly string[] RomVersion_DX_Pump = { "5.01" };
		/// <summary>
		/// LC20AB
		/// </summary>
		public static readonly string[] RomVersion_LC20AB = { "2.01" };
		/// <summary>
		/// CTO30AS
		/// </summary>
		public static readonly string[] RomVersion_CTO30AS = { "3.00" };
		/// <summary>
		/// CTO30A
		/// </summary>
		public static readonly string[] RomVersion_CTO30A = { "3.11" };
		/// <summary>
		/// CTO20A
		/// </summary>
		public static readonly string[] RomVersion_CTO20A = { "2.02" };
		/// <summary>
		/// CTO20AC
		/// </summary>
		public static readonly string[] RomVersion_CTO20AC = { "2.03" };
		/// <summary>
		/// DX_Oven
		/// </summary>
		public static readonly string[] RomVersion_DX_Oven = { "5.00" };
		/// <summary>
		/// DX_Oven2
		/// </summary>
		public static readonly string[] RomVersion_DX_Oven2 = { "5.00" };
		/// <summary>
		/// SIL30ACMP
		/// </summary>
		public static readonly string[] RomVersion_SIL30ACMP = { "3.11" };
		/// <summary>
		/// SIL30AC
		/// </summary>
		public static readonly string[] RomVersion_SIL30AC = { "3.12" };
		/// <summary>
		/// SIL20Ax
		/// </summary>
		public static readonly string[] RomVersion_SIL20Ax = { "2.05" };
		/// <summary>
		/// DX_Sampler
		/// </summary>
		public static readonly string[] RomVersion_DX_Sampler = { "5.00" };
		/// <summary>
		/// SubController
		/// </summary>
		public static readonly string[] RomVersion_SubController = { "5.22" };
		/// <summary>
		/// SPD20Ax
		/// </summary>
		public static readonly string[] RomVersion_SPD20Ax = { "2.03" };
		/// <summary>
		/// RF20Ax
		/// </summary>
		public static readonly string[] RomVersion_RF20Ax = { "2.02" };
		/// <summary>
		/// RID20A
		/// </summary>
		public static readonly string[] RomVersion_RID20A = { "1.01" };
		/// <summary>
		/// SPDM30A
		/// </summary>
		public static readonly string[] RomVersion_SPDM30A = { "3.11" };
		/// <summary>
		/// SPDM20A
		/// </summary>
		public static readonly string[] RomVersion_SPDM20A = { "2.01" };
	}

	/// <summary>
	/// モジュールインスダンスの最大数
	/// </summary>
	public class VirtualConfigMaxModuleCount
	{
		/// <summary>
		/// システムコントローラの最大数
		/// </summary>
		public static readonly int MaxSystemController = 1;
		/// <summary>
		/// ポンプの最大数
		/// </summary>
		public static readonly int MaxPump = 4;
		/// <summary>
		/// オートサンプラの最大数
		/// </summary>
		public static readonly int MaxAutosampler = 1;
		/// <summary>
		/// カラムオーブンの最大数
		/// </summary>
		public static readonly int MaxOven = 4;
		/// <summary>
		/// ディテクタの最大数
		/// </summary>
		public static readonly int MaxDetector = 2;
        /// <summary>
		/// サブコントローラの最大数
		/// </summary>
        public static readonly int MaxSubcon = 2;
		/// <summary>
		/// アナログで記録を受けるディテクタの最大数
		/// </summary>
        public static readonly int MaxAnalog = 2;
        /// <summary>
		/// PDAディテクタの最大数
		/// </summary>
        public static readonly int MaxPDA = 1;


        
    }
}
