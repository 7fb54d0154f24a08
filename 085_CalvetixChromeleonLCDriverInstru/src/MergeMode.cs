namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	/// <summary>モデルの継承関係を合成する方法</summary>
	public enum MergeMode
	{
		/// <summary>継承を許さない</summary>
		Clear,
		/// <summary>継承を許す</summary>
		Merge,
	}
}
