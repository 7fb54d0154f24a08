namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Syringe Size
	/// <summary>
	/// Values are not in size order: 500 nL is 3 and 5 uL is 4.
	/// </summary>
	public enum AOCSyringeSize { //CASE_879
		uL10   = 0,
		uL50   = 1,
		uL250  = 2,
		nL500  = 3, //CASE_1080 Add 500nL
		uL5    = 4  //Case_893(VBUG): Add 5uL
	}
}
