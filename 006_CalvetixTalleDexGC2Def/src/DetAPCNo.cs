namespace Calvetix.TalleDex.GC2Def{
    /// <summary>
    /// None is zero, and DetAPCn has value n, up to four.
    /// </summary>
    public enum DetAPCNo{         // (2012.01.05)PTFE対応
        None = 0,
        DetAPC1 = 1,
        DetAPC2 = 2,
		DetAPC3 = 3,  // for 3Ch
		DetAPC4 = 4,  // for 4Ch
	}
}
