namespace Calvetix.TalleDex.GC2Def{ //[MKM] AOC Vial size
    /// <summary>
    /// Vial1_5ml is zero, so the 1.5 ml vial is the default.
    /// </summary>
    public enum AOCVialType { //CASE_879
        Vial1_5ml = 0,      //1.5ml vial
		Vial4ml = 1,        //4ml vial
	}
}
