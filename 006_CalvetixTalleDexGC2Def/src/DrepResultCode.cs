/*
 * Result codes count up from Pass at 0 and end at NotInstalled at 5.
 */
namespace Calvetix.TalleDex.GC2Def{
    public enum DrepResultCode : int {
        Pass,
        Fail,
        NoCheck,
        NotApplicable,
        NotSelected,
		NotInstalled	// Case_1342 DREPで項目名をグレー表示にする
	}
}
