namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	/// <summary>ラックのID</summary>
	public enum RackPositionID
	{
		/// <summary>通常</summary>
		Normal = 0,
		/// <summary>MP左側省略</summary>
		MP_L = 10,
		/// <summary>MP中央省略</summary>
		MP_M = 11,
		/// <summary>MP右側</summary>
		MP_R = 12,
		/// <summary>交換ラックA</summary>
		Changer_A = 20,
		/// <summary>交換ラックB</summary>
		Changer_B = 21,
		/// <summary>交換ラックC</summary>
		Changer_C = 22,
		/// <summary>交換ラックD</summary>
		Changer_D = 23,
		/// <summary>iSeriers(左側)</summary>
		iSeries_RackL = 30,
		/// <summary>iSeriers(右側)</summary>
		iSeries_RackR = 31
	}
}
