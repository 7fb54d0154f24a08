namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// Values are sparse detector IDs, not a sequence; SCD is 92 and DFID 999.
    /// </summary>
    public enum Det_ID:int {
        None = 0,
        ECD = 5,
        TCD_S = 6,
        TCD_L = 7,
		FID = 9,	//4Ch未対応
		FPD = 10,	//4Ch未対応
		FTD = 12,	//4Ch未対応
		ECD_EX = 20,	//4Ch未対応
		AD_V = 23,	//4Ch未対応
		BID = 27,
		AD_I = 30,	//4Ch未対応
		SCD = 92,	//4Ch未対応 //CASE_958
		DFID = 999	//4Ch未対応
	}
}
