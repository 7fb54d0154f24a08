namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
	/// <summary>
	/// リソース名とIDentifierを対応させる。
	/// </summary>
	public enum RCResourceIdentifier
	{
		/// <summary>
		/// Config
		/// </summary>
		Config,
		
		/// <summary>
		/// "Method"
		/// </summary>
		Method,
		
		/// <summary>
		/// "Status"
		/// </summary>
		Status,
		
		/// <summary>
		/// "Pretreatment"
		/// </summary>
		Pretreatment,
		
		/// <summary>
		/// "SystemCheck"
		/// </summary>
		SystemCheck,
		
		/// <summary>
		/// "NeedleStrokeSettings"
		/// </summary>
		NeedleStrokeSettings,
		
		/// <summary>
		/// "SolventSetting"
		/// </summary>
		SolventSetting,
		/// <summary>
		/// "SolventCalculator"
		/// </summary>
		SolventCalculator

	}
}
